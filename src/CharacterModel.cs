/*
 * Declares shared enums for facing side, cause of death, movement pattern and character variant.
 */
namespace  Boomerang
{
    public enum Side { left, right };
    public enum DieReason { Hit, TimeOver };
    public enum Move { straight, zigzag };
    public enum YukkuriType { reimu, suireimu, marisa, dosmarisa };

}
