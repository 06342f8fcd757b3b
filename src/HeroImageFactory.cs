/*
 * Looks up hero sprites by id, with images and ids as parallel lists matched by index; magic
 * images are passed on to ImageFactory.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroImageFactory : MonoBehaviour {
    public static HeroImageFactory instance;
    public List<Sprite> images=new List<Sprite> ();
    public List<string> ids=new List<string>();
    public List<Sprite> magic  =new List<Sprite> ();
    public List<Sprite> defaultSprites=new List<Sprite>();

    private void Awake()
    {
        instance=this;
    }
    // Use this for initialization
    void Start () {
		
	}
	
    public Sprite GetSprite(string id)
    {
        // An unknown id returns null, a duplicate id resolves to its first entry, and images needs
        // at least as many entries as ids.
        return ids.Contains(id)?images[ids.IndexOf(id)]:null;
    }

    [ContextMenu ("print ids")]
    public void DebugStuff()
    {
        string s = string.Empty;
        foreach (string id in ids)
        {
            s=s+id+System.Environment.NewLine;
        }
        Debug.Log(s);
    }
    public Sprite GetMagicImage(MagicType magic)
    {
        return ImageFactory.instance.GetMagicImage(magic);
    }
}
