/// <summary>Also the animator state names. HitTiming.IsStrike relies on ATTACK through ANIMATION8 staying in a row.</summary>
public enum AnimationType
{
    MOVE,
    ATTACK,
    POWER,
    SPECIAL,
    ANIMATION4,
    ANIMATION5,
    ANIMATION6,
    ANIMATION7,
    ANIMATION8,
    BLOCK,
}
