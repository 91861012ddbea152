/// <summary>
/// Holds one constant that scales rigidbody velocity into the displayed speed value.
/// </summary>
public class Global
{
    public const float SpeedFactor = 3.2f;
}
