/// <summary>
/// Six blend modes, numbered Copy 0 through Blend 5.
/// </summary>
public enum BlendMode
{
    Copy = 0,
    Multiply = 1,
    MultiplyDouble = 2,
    Add = 3,
    AddSmoooth = 4,
    Blend = 5,
}
