/*
 * Enumerates four grade levels, from 優 (best) down to 不可 (failing).
 */
namespace Boomerang.Model.Effect
{
    public enum EffectGetPointType { 優, 良, 可, 不可 };
}
