/*
 * Runs the game screen as a frame loop: CompositionTarget.Rendering calls GameLoop on every
 * rendered frame, and GameLoop advances a three-state machine (Start, Gaming, GameOver) with
 * substatus counting frames within the current state. Start builds the stage on its first frame
 * and switches to Gaming at frame 60. Each Gaming frame updates every model and spawns the thieves
 * due from the target table, then checks hits and scoring, then deletes the objects listed for
 * removal. The game ends on a hit to the heroine or when substatus reaches subStatusMax. Sixty
 * frames after that, the loop detaches itself, updates the stored high score when it is beaten and
 * navigates to the game-over screen. Models are kept in public lists, their sprites in the
 * canvases, and sound effects come from embedded streams played through short-lived MediaElements.
 */
namespace Boomerang
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.IO;
    using Boomerang.Data;
    using Boomerang.Helper.Data;

    public partial class GameScreen : UserControl
    {
        /// <summary>
        /// Sound selector for Play; each value picks one of the seven streams loaded in
        /// UserControl_Loaded.
        /// </summary>
        public enum SETYPE { Graze, Uaa, Hit1, Hit2, Hit3, Pityun, Oh };

        private const int VALUE_graze = 30;
        private const int VALUE_die = 180;

        ulong frame;

        bool isMove = true;

        /// <summary>
        /// Set by every constructor call, so Instance returns the most recently built screen.
        /// </summary>
        static GameScreen instance;
        /// <summary>
        /// Current phase; it is changed through ToBeStart, ToBeGamimg and ToBeGameOver, which also
        /// zero substatus.
        /// </summary>
        Status status;

        /// <summary>
        /// Frames elapsed in the current status: GameLoop adds one per frame and zeroes it on a
        /// frame where the status changed. Update compares it with spawn times and Check compares
        /// it with subStatusMax.
        /// </summary>
        public ulong substatus;
        ulong comboNum;
        public Point ClickPoint;
        /// <summary>
        /// Set by the mouse handlers, true from left button down until left button up.
        /// </summary>
        public bool Clicked = false;
        public bool lastClicked = false;
        public ulong score = 0;

        /// <summary>
        /// Stays TimeOver unless Check records a hit, and is handed to the game-over screen.
        /// </summary>
        DieReason dieReason = DieReason.TimeOver;
        Random random = new Random();

        int numofballs = 3;

        int Stage = 4;

        Boomerang.Model.Characters.Heroine heroine;

        public List<Boomerang.Model.ForeGround> InstancesForeground = new List<Boomerang.Model.ForeGround>();
        public List<Boomerang.Model.Background.FootHold> InstancesFootHold = new List<Boomerang.Model.Background.FootHold>();

        /// <summary>
        /// RemoveObjects takes every object in each *2Del list out of the matching live list and
        /// canvas, then clears the *2Del list. Deleting there, after the Update and Check loops
        /// have finished, avoids changing a List inside its own foreach, which throws.
        /// </summary>
        public List<Boomerang.Model.Characters.Thief> InstancesThief = new List<Boomerang.Model.Characters.Thief>();
        public List<Boomerang.Model.Characters.Thief> InstancesThief2Del = new List<Boomerang.Model.Characters.Thief>();
        public List<Boomerang.Model.Characters.Boomerang> InstancesBoomerang = new List<Boomerang.Model.Characters.Boomerang>();
        public List<Boomerang.Model.Characters.Boomerang> InstancesBoomerang2Del = new List<Boomerang.Model.Characters.Boomerang>();
        public List<Boomerang.Model.Effect.Effect> InstancesEffect = new List<Boomerang.Model.Effect.Effect>();
        public List<Boomerang.Model.Effect.Effect> InstancesEffect2Del = new List<Boomerang.Model.Effect.Effect>();

        public GameScreen()
        {
            InitializeComponent();
            // From here every rendered frame runs GameLoop until GameLoop detaches this handler at
            // the end of GameOver.
            CompositionTarget.Rendering += this.CompositionTarget_Rendering;

            instance = this;

            // Lays 176 foreground pieces 39 units apart, so X runs from 0 up to 39 * 175 = 6825,
            // each placed one unit below the control's Height.
            for (int i = 0; i < 176; i++)
            {
                var fg = new Boomerang.Model.Foreground01();
                //初期位置設定
                fg.position.Y = this.Height + 1;
                fg.position.X = 39 * i;
                InstancesForeground.Add(fg);
                var ufg = new Boomerang.Sprite.Foreground01(fg);
                AddForeground(ufg);
            }


            StartStage();
            substatus = 0;
        }

        /// <summary>
        /// Static access to the current screen's canvases and lists; null until a screen has been
        /// constructed.
        /// </summary>
        public static GameScreen Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Shared by all screens and null until Initialize runs; each Initialize call replaces it.
        /// </summary>
        public static GameHelper.KeyHandler keyHandler;

        /// <summary>
        /// Call this after construction with the element that receives key input; the stage itself
        /// is built by InitializeGame at frame 0 of Start.
        /// </summary>
        public void Initialize(FrameworkElement parent)
        {
            keyHandler = new GameHelper.KeyHandler(parent);
            this.GotFocus += Game_GotFocus;
            this.LostFocus += Game_LostFocus;
        }


        /// <summary>
        /// Called from GameLoop on frame 0 of Start. It adds one foothold model and sprite per
        /// point in the foothold table, places the heroine at (320, 400), derives subStatusMax from
        /// the spawn table and begins StartStoryBoard.
        /// </summary>
        private void InitializeGame()
        {
            foreach (Point p in Data.FootHoldTable.table)
            {
                Model.Background.FootHold tmpFootHold = new Model.Background.FootHold();
                tmpFootHold.position = p;
                Sprite.BackGround.FootHold tmpUserControl = new Sprite.BackGround.FootHold(tmpFootHold);
                InstancesFootHold.Add(tmpFootHold);
                this.BackgroundCanvas.Children.Add(tmpUserControl);

            }


            heroine = new Boomerang.Model.Characters.Heroine();
            heroine.position.X = 320;
            heroine.position.Y = 400;
            Boomerang.Sprite.Characters.Heroine uheroine = new Boomerang.Sprite.Characters.Heroine(heroine);
            CharactersCanvas.Children.Add(uheroine);

            {
                // Finds the latest spawn time; play ends 480 frames after it. For example, a last
                // spawn at 1200 gives subStatusMax 1680, and an empty table leaves lastTime 0, so
                // play lasts 480 frames.
                ulong lastTime = 0;
                foreach (var d in Data.TargetTable.data)
                {
                    if (d.time > lastTime)
                    {
                        lastTime = d.time;
                    }
                }
                subStatusMax = lastTime + 480;
                StartStoryBoard.Begin();
            }
        }

        void UnInitializeBall()
        {

        }



        void StartStage()
        {
            ToBeStart();
        }


        /// <summary>
        /// Gaming frame count at which Check ends the game as time over; set in InitializeGame.
        /// </summary>
        private ulong subStatusMax;

        enum Status
        {
            Start, Gaming, GameOver
        };




        /// <summary>
        /// Each transition helper zeroes substatus; GameLoop zeroes it again on the transition
        /// frame, so the new status starts counting from 0 either way.
        /// </summary>
        private void ToBeStart()
        {
            substatus = 0;
            status = Status.Start;
        }

        private void ToBeGamimg()
        {
            substatus = 0;
            status = Status.Gaming;
        }

        private void ToBeGameOver()
        {
            substatus = 0;
            status = Status.GameOver;
        }

        void CompositionTarget_Rendering(object sender, EventArgs e)
        {
            GameLoop();
        }

        /// <summary>
        /// Updates the heroine, effects, boomerangs and thieves in that order, then spawns the rows
        /// due this frame. Thieves spawned here miss this frame's update and are first updated on
        /// the next frame.
        /// </summary>
        void Update()
        {
            if (heroine != null)
            {
                heroine.Update();
            }

            foreach (Boomerang.Model.Effect.Effect i in this.InstancesEffect)
            {
                i.Update();
            }

            foreach (Boomerang.Model.Characters.Boomerang b in this.InstancesBoomerang)
            {
                b.Update();
            }

            foreach (Boomerang.Model.Characters.Thief t in this.InstancesThief)
            {
                t.Update();
            }

            // Every row whose time matches substatus spawns its thief in this frame.
            foreach (var d in Data.TargetTable.data)
            {
                if (d.time == this.substatus)
                {
                    Boomerang.Model.Characters.Thief thief = new Boomerang.Model.Characters.Thief(d.side, d.kind);
                    // A Side.right thief starts at X -32 and a thief on any other side at 672, at
                    // the Y given by its row.
                    if (d.side == Side.right)
                    {
                        thief.position.X = -32;
                    }
                    else
                    {
                        thief.position.X = 672;
                    }
                    thief.position.Y = d.Y;

                    UserControl user;
                    // Black and White thieves get the small sprite; every other kind, such as
                    // Purple, gets ThiefBig.
                    if (d.kind == Boomerang.Model.Characters.Thief.Kind.Black ||
                        d.kind == Boomerang.Model.Characters.Thief.Kind.White)
                    {
                        user = new Boomerang.Sprite.Characters.Thief(thief);
                    }
                    else
                    {
                        user = new Boomerang.Sprite.Characters.ThiefBig(thief);
                    }
                    InstancesThief.Add(thief);
                    AddCharacter(user);
                }
            }
        }
        /// <summary>
        /// Runs after Update on each Gaming frame. Checks run in order: time limit, a Coming
        /// boomerang touching the heroine, any thief touching the heroine, then boomerang-thief
        /// hits. Each of the first three ends the game and returns at once, so no hit is scored on
        /// that frame.
        /// </summary>
        void Check()
        {
            // Copied before any early return, so lastClicked is refreshed on every Gaming frame.
            lastClicked = Clicked;

            // Time over leaves dieReason at its TimeOver default.
            if (this.substatus >= this.subStatusMax)
            {
                this.ToBeGameOver();
                return;
            }

            if (this.heroine != null)
            {
                foreach (var b in InstancesBoomerang)
                {
                    // Only a boomerang in Coming status can kill the heroine; boomerangs in other
                    // statuses pass through her.
                    if (b.status == Model.Characters.Boomerang.BoomerangStatus.Coming)
                    {
                        if (GameHelper.Collisions.CollisionHelper.IsHit(b.colHit, this.heroine.colHit))
                        {

                            Play(SETYPE.Pityun);
                            dieReason = DieReason.Hit;
                            this.ToBeGameOver();
                            return;
                        }
                    }
                }

                foreach (var t in InstancesThief)
                {
                    if (GameHelper.Collisions.CollisionHelper.IsHit(heroine.colHit, t.colHit))
                    {
                        Play(SETYPE.Pityun);
                        dieReason = DieReason.Hit;
                        this.ToBeGameOver();
                        return;
                    }
                }
            }

            // Every overlapping pair counts on its own, so a boomerang touching two thieves
            // damages both in the same frame.
            foreach (var b in InstancesBoomerang)
            {
                foreach (var t in InstancesThief)
                {
                    if (GameHelper.Collisions.CollisionHelper.IsHit(b.colHit, t.colHit))
                    {
                        Play(SETYPE.Hit1);

                        // A Coming boomerang adds 100 per hit; in any other status the hit still
                        // costs hitpoint but scores nothing here.
                        if (b.status == Model.Characters.Boomerang.BoomerangStatus.Coming)
                        {
                            score += 100;
                        }
                        t.hitpoint--;
                        // Kill bonus is +500 for Black or White, +1000 for Purple and nothing for
                        // other kinds. For example, a Coming boomerang that finishes a Black thief
                        // with one hitpoint left scores 100 + 500 = 600.
                        if (t.hitpoint == 0)
                        {
                            switch (t._kind)
                            {
                                case Boomerang.Model.Characters.Thief.Kind.Black:
                                case Boomerang.Model.Characters.Thief.Kind.White:
                                    score += 500;
                                    break;
                                case Boomerang.Model.Characters.Thief.Kind.Purple:
                                    score += 1000;
                                    break;
                            }

                            t.Remove();
                        }
                        b.Remove();
                    }
                }
            }
        }

        /// <summary>
        /// nowStatus keeps the status as it was before this frame's work, so the counter step at
        /// the end can tell whether a transition happened.
        /// </summary>
        private void GameLoop()
        {
            Status nowStatus = this.status;
            if (this.status == Status.Gaming)
            {
                Update();
                Check();
                RemoveObjects();
            }
            else if (this.status == Status.GameOver)
            {


                // Runs once, 60 frames after the game ended; detaching the Rendering handler stops
                // all later frames, so this block never repeats.
                if (substatus == 60)
                {
                    // The parent is used as a PageSwitcher to show the result screen.
                    var screen = this.Parent as PageSwitcher;
                    CompositionTarget.Rendering -= this.CompositionTarget_Rendering;

                    // A score higher than the stored best replaces _highestScore and is saved for
                    // the next start.
                    if (score > Helper.Data.HighScore._highestScore)
                    {
                        Helper.Data.HighScore._highestScore = score;
                        Helper.Data.HighScore.WriteOutHighScore();
                        Screen.GameOver gameOverScreen = new Screen.GameOver();
                        gameOverScreen.dieReason = dieReason;
                        gameOverScreen.Score = score;
                        gameOverScreen.IsNewHighScore = true;
                        screen.Navigate(gameOverScreen);
                    }
                    else
                    {

                        // Reached when the score equals or is below the stored best; nothing is
                        // saved and the result screen shows no new-record flag.
                        Screen.GameOver previewScreen = new Screen.GameOver();
                        previewScreen.dieReason = dieReason;
                        previewScreen.Score = score;
                        previewScreen.IsNewHighScore = false;
                        screen.Navigate(previewScreen);
                    }
                }
            }
            else if (this.status == Status.Start)
            {
                // The stage is built on frame 0 and play starts on frame 60, so StartStoryBoard
                // runs 60 frames before play begins.
                if (this.substatus == 0)
                {
                    InitializeGame();
                }
                if (this.substatus == 60)
                {
                    ToBeGamimg();
                }
            }

            // An unchanged status counts up, and a status change this frame restarts the count at
            // 0. For example, after Start reaches 60, the first Gaming frame runs with substatus 0
            // and spawns the rows whose time is 0.
            if (nowStatus == status)
            {
                this.substatus++;
            }
            else
            {
                substatus = 0;
            }

            // N0 with InvariantCulture groups thousands with commas and shows no decimals, so
            // 12345 is shown as 12,345.
            ScoreText.Text = string.Format("{0}", score.ToString("N0", System.Globalization.CultureInfo.InvariantCulture));
        }

        public void AddForeground(UserControl usercontrol)
        {
            this.ForegroundCanvas.Children.Add(usercontrol);
        }

        public void AddCharacter(UserControl usercontrol)
        {
            CharactersCanvas.Children.Add(usercontrol);
        }
        public void RemoveCharacter(UserControl usercontrol)
        {
            CharactersCanvas.Children.Remove(usercontrol);
        }
        public void AddEffect(UserControl usercontrol)
        {
            this.EffectCanvas.Children.Add(usercontrol);
        }
        public void RemoveEffect(UserControl usercontrol)
        {
            EffectCanvas.Children.Remove(usercontrol);
        }

        /// <summary>
        /// Called after Check on each Gaming frame. For each *2Del list it removes each listed
        /// sprite from its canvas and each model from its live list, then clears the *2Del list so
        /// nothing is handled twice.
        /// </summary>
        void RemoveObjects()
        {
            foreach (Boomerang.Model.Characters.Boomerang b in InstancesBoomerang2Del)
            {
                Instance.RemoveCharacter(b.usercontrol);
                InstancesBoomerang.Remove(b);
            }
            InstancesBoomerang2Del.Clear();

            foreach (Boomerang.Model.Effect.Effect e in InstancesEffect2Del)
            {
                Instance.RemoveEffect(e.usercontrol);
                InstancesEffect.Remove(e);
            }
            InstancesEffect2Del.Clear();

            foreach (Boomerang.Model.Characters.Thief t in InstancesThief2Del)
            {
                Instance.RemoveCharacter(t.usercontrol);
                InstancesThief.Remove(t);
            }
            InstancesThief2Del.Clear();
        }

        /// <summary>
        /// Loads the seven sound resources that Play reads, so Play depends on this handler having
        /// run first.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var assm = GetType().Assembly;
            SoundGraze = assm.GetManifestResourceStream("Boomerang.SE.grazing.mp3");
            SoundUaa = assm.GetManifestResourceStream("Boomerang.SE.uaa.mp3");
            SoundHit1 = assm.GetManifestResourceStream("Boomerang.SE.fm015_a.mp3");
            SoundHit2 = assm.GetManifestResourceStream("Boomerang.SE.fm015_b.mp3");
            SoundHit3 = assm.GetManifestResourceStream("Boomerang.SE.fm015_c.mp3");
            SoundPityun = assm.GetManifestResourceStream("Boomerang.SE.papyun.mp3");
            SoundOh = assm.GetManifestResourceStream("Boomerang.SE.ohSaikyoRobot.mp3");

        }

        Stream SoundGraze;
        Stream SoundUaa;
        Stream SoundHit1;
        Stream SoundHit2;
        Stream SoundHit3;
        Stream SoundPityun;
        Stream SoundOh;

        /// <summary>
        /// Every call creates its own MediaElement, so sounds can overlap. The player is taken off
        /// LayoutRoot when playback ends or fails. Each play reads its own copy of the resource
        /// stream for its type, since a stream read by one play is left at its end.
        /// </summary>
        public void Play(SETYPE type)
        {
            Stream stream = null;
            switch (type)
            {
                case SETYPE.Graze:
                    stream = SoundGraze;
                    break;

                case SETYPE.Uaa:
                    stream = SoundUaa;
                    break;

                case SETYPE.Hit1:
                    stream = SoundHit1;
                    break;
                case SETYPE.Hit2:
                    stream = SoundHit2;
                    break;
                case SETYPE.Hit3:
                    stream = SoundHit3;
                    break;
                case SETYPE.Pityun:
                    stream = SoundPityun;
                    break;
                case SETYPE.Oh:
                    stream = SoundOh;
                    break;
            }

            // CopyTo leaves the copy's position at its end, so the copy is rewound before
            // SetSource.
            var copy = new MemoryStream();
            stream.Position = 0;
            stream.CopyTo(copy);
            copy.Position = 0;

            var me = new MediaElement();
            me.Volume = 0.3;
            me.SetSource(copy);
            // Both handlers remove the element from LayoutRoot, so each player lives only as long
            // as its sound.
            me.MediaEnded += me_MediaEnded;
            LayoutRoot.Children.Add(me);
            me.MediaFailed += me_MediaFailed;
            me.Play();

        }

        void me_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            LayoutRoot.Children.Remove(sender as MediaElement);
        }

        void me_MediaEnded(object sender, RoutedEventArgs e)
        {

            var me = sender as MediaElement;
            LayoutRoot.Children.Remove(me);
        }

        void Game_LostFocus(object sender, RoutedEventArgs e)
        {
            isMove = false;
        }

        void Game_GotFocus(object sender, RoutedEventArgs e)
        {
            isMove = true;
        }

        void UserControl_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }

        void UserControl_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

            Clicked = true;
        }

        void UserControl_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

            Clicked = false;
        }
    }
}
