/*
 * Player logic, run once per frame by Update. It keeps a landed or airborne state and applies
 * jumps, drops and gravity, landing on GameScreen's footholds. It then sets horizontal speed from
 * the arrow keys, throws a boomerang on Space, moves and clamps x, and calls OnMoved so the sprite
 * redraws.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using GameHelper;
using GameHelper.Collisions;

namespace Boomerang.Model.Characters
{
    public class Heroine : BaseObject
    {
        public const double Height = 64;

        public enum HeroineStatus
        {
            Normal,
            Jumping,
            Shooting,
        }

        public Side side;

        public GameHelper.KeyHandler keyHandler;

        public int substatus;

        public HeroineStatus status;

        /// <summary>
        /// True while standing on a foothold; it starts false, so the character falls until it
        /// lands.
        /// </summary>
        private bool IsLanding;

        public CollisionRect colLanding;
        public CollisionRect colHit;
        public CollisionRect colHeading;

        public Heroine()
        {
            colLanding = new CollisionRect(this);
            colLanding.width = 50;
            colLanding.height = 2;
            colLanding.indexX = -colLanding.width / 2;
            // Feet strip, 50 wide and 2 high, offset 31 below the position, near the bottom of the
            // 64-pixel height.
            colLanding.indexY = 32 - 1;

            colHit = new CollisionRect(this);
            colHit.width = 40;
            colHit.height = 50;
            colHit.indexX = -colHit.width / 2;
            colHit.indexY = -colHit.height / 2;
        }

        public void Update()
        {
            ModifierKeys modifierKeys = Keyboard.Modifiers;

            //着地状態にあるときの処理
            if (IsLanding)
            {
                //着地しているかどうかを調べるフラグ
                bool IsOnLander = true;

                // A drop is allowed only while the feet strip overlaps no foothold's colTouching
                // strip.
                foreach (Model.Background.FootHold footHold in GameScreen.Instance.InstancesFootHold)
                {
                    if (CollisionHelper.IsHit(footHold.colTouching, this.colLanding))
                    {
                        IsOnLander = false;
                        break;
                    }
                }

                //上移動
                if (GameScreen.keyHandler.IsKeyPressed(Key.Up))
                {
                    // With Up and Down both held, Down is checked last and wins when a drop is
                    // allowed.
                    velocity.Y = -10;
                    IsLanding = false;
                }

                //下移動
                if ((IsOnLander) && (GameScreen.keyHandler.IsKeyPressed(Key.Down)))
                {
                    velocity.Y = 6;
                    IsLanding = false;
                }
            }

            //空中にいるときの処理
            if (!IsLanding)
            {
                // Gravity also runs in the frame of a jump, so a jump starts at -9.55; adding 0.45
                // per frame, the velocity turns positive on the 23rd Update. Falling speed is
                // capped at 6.
                velocity.Y += 0.45;

                if (velocity.Y > 6)
                {
                    velocity.Y = 6;
                }

                // Landing is tested only while moving down, so the character rises through
                // footholds from below.
                if (velocity.Y > 0)
                {

                    foreach (Model.Background.FootHold footHold in GameScreen.Instance.InstancesFootHold)
                    {
                        if (CollisionHelper.IsHit(footHold.colLanding, this.colLanding))
                        {
                            velocity.Y = 0;
                            IsLanding = true;

                            // Places the character 44 above the foothold's position (half the
                            // tile's height plus half the character's height); a foothold at y 464
                            // puts the character at 420.
                            position.Y = footHold.position.Y - Model.Background.FootHold.Height / 2 - Heroine.Height / 2;

                            break;
                        }
                    }
                }
            }
            else
            {
                //足場に乗っていない
                bool flag = false;

                //足場から降りていないかチェック
                foreach (Model.Background.FootHold footHold in GameScreen.Instance.InstancesFootHold)
                {
                    // Reached only when still landed after the key checks. If no foothold's
                    // landing strip is under the feet, falling starts on the next Update.
                    if (CollisionHelper.IsHit(footHold.colLanding, this.colLanding))
                    {
                        flag = true;
                        break;
                    }
                }

                if (!flag)
                {
                    IsLanding = false;
                }
            }

            //左右移動

            if (IsLanding)
            {
                //いまリロード中だから移動をできなくしてみる
                if(status==HeroineStatus.Normal)
                {
                    //いままでの仕様
                   if (GameScreen.keyHandler.IsKeyPressed(Key.Left))
                    {
                        velocity.X = -4;
                        side = Side.left;
                    }
                    else if (GameScreen.keyHandler.IsKeyPressed(Key.Right))
                    {
                        velocity.X = 4;
                        side = Side.right;
                    }
                    else
                    {
                        velocity.X = 0; //止まる
                    }
                }
                else
                {
                    // While a throw is in progress on the ground, the character stands still.
                    velocity.X = 0;
                }
            }
            else
            {
                // In the air, the arrows only nudge speed by 0.1 per frame, with no cap, and speed
                // from the ground carries over. Jumping while walking right at 4 and holding Left
                // for 10 frames leaves 3.
                if (GameScreen.keyHandler.IsKeyPressed(Key.Left))
                {
                    velocity.X += -0.1;
                    side = Side.left;
                }
                else if (GameScreen.keyHandler.IsKeyPressed(Key.Right))
                {
                    velocity.X += 0.1;
                    side = Side.right;
                }
            }

            {
                //ブーメラン投げ
                if (this.status != HeroineStatus.Shooting)
                {
                    //ここにリロード中なら投げられない
                    if (GameScreen.keyHandler.IsKeyPressed(Key.Space))
                    {
                        // Side and status were already used above in this frame, so the frame of a
                        // throw still moves normally. The boomerang gets a copy of the position.
                        Boomerang boomerang = new Boomerang(side);
                        boomerang.position = this.position;

                        global::Boomerang.Sprite.Characters.Boomerang boomerangControl = new global::Boomerang.Sprite.Characters.Boomerang(boomerang);

                        GameScreen.Instance.InstancesBoomerang.Add(boomerang);
                        GameScreen.Instance.AddCharacter(boomerangControl);

                        this.status = HeroineStatus.Shooting;
                        this.substatus = 0;
                    }
                }
                else if (this.status == HeroineStatus.Shooting)
                {
                    this.substatus++;

                    // A throw at Update n allows the next one at n + 8, since substatus reaches 7
                    // at n + 7 and that resets status to Normal.
                    if (this.substatus >= 7)
                    {
                        this.status = HeroineStatus.Normal;
                        this.substatus = 0;
                    }
                }

                this.position.X += this.velocity.X;
                this.position.Y += this.velocity.Y;

                // Only x is clamped, to the range 0 through 640; y has no limit.
                if (this.position.X < 0)
                {
                    this.position.X = 0;
                }
                else if (this.position.X > 640)
                {
                    this.position.X = 320 * 2;
                }

                this.OnMoved(this);
            }
        }
    }
}
