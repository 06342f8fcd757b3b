/// <summary>
/// Abstract storage contract: subclasses load a Model by id and save one back.
/// </summary>
public abstract class ServicesData
{
    public abstract Model LoadObject(string id);
    public abstract void SaveObject(Model model);
}
