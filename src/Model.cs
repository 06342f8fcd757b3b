/*
 * Base for saved game objects: each model serializes itself to JSON under its id through DataPrefs
 * and raises OnValUpdate for listeners. On Load it reads the id key first, then a type-prefixed
 * key, and writes defaults when neither exists. AddId runs its work once per instance, and
 * subclasses append their text keys to the shared allIds.
 */
using UnityEngine;

/// <summary>
/// Has unique identifiers
/// </summary>
public abstract class Model
{
    public delegate void ValueUpd();

    public static string allIds;

    protected bool thatIdIsAddit;

    public string id;

    /// <summary>
    /// Event method that anounce about change
    /// </summary>
    public event ValueUpd OnValUpdate;

    public void OnValueUpdate()
    {
        if (OnValUpdate != null)
            OnValUpdate();
    }

    public virtual void Save()
    {
        DataPrefs.SaveJson(id,JsonUtility.ToJson(this));
    }

    public virtual void Load()
    {
        if (string.IsNullOrEmpty(id))
        {
            Debug.LogError(GetType().Name + " id is empty");
        }

        // Older saves used the key TypeName.id, for example ModelZone.zone3; that key is used only
        // when the id key returns null.
        string oldJson = DataPrefs.LoadJson(GetType().Name + "." + id);
        string json = DataPrefs.LoadJson(id);
        if (json != null)
        {
            JsonUtility.FromJsonOverwrite(json, this);
        }
        else
        {
            if (oldJson != null)
            {
                JsonUtility.FromJsonOverwrite(oldJson, this);
            }
            else
            {
                Save();
            }
        }
        AddId();
    }

    protected virtual void AddId()
    {
        if (thatIdIsAddit)
        {
            return;
        }
        thatIdIsAddit = true;
    }
}
