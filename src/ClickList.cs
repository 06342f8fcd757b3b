/// <summary>
/// Has no fields and does nothing when constructed.
/// </summary>
public class ClickList
{
    public ClickList()
    {

    }
}
