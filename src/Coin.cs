/*
 * A dropped coin is pushed in a random upward direction and waits a randomized lifetime. It then
 * flies to the shared coin target, shows its amount as pop-up text and is destroyed half a second
 * later. Clicking the coin skips the wait.
 */
using UnityEngine;

public class Coin : MonoBehaviour {

    public BigInteger moneyAmount;
    private Collider2D target;
    private PopUpText textInstance;
    private bool moved;
    private float dieTime = 3;
    private float dieTimeRange = 1.5f;
    public float thoughForce = 5;

    void Awake () {
     
    }
	public void Init(BigInteger moneyAmount)
    {
        this.moneyAmount = moneyAmount;
        // With the default values, the lifetime falls between 1.5 and 4.5 seconds.
        dieTime += Random.Range(-dieTimeRange, dieTimeRange);
        transform.parent = DropOutManager.instance.transform;
        textInstance = Instantiate(DropOutManager.instance.coinTextPrefab, DropOutManager.instance.coinTextPrefab.transform.parent);
        textInstance.Init(transform);
    }


    void Start()
    {
        GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-1f, 1f), Random.Range(0.5f, 1)) * thoughForce);
        target = DropOutManager.instance.coinsTarget;

    }
	
	// Update is called once per frame
	void Update () {
        if (dieTime < 0)
        {
            // moved makes the move, the text and the scheduled destroy run only once, because
            // dieTime stays negative on later frames.
            if (!moved)
            {
                iTween.MoveTo(gameObject, iTween.Hash("position", target.transform.position, "time", 1f));
                moved = true;
                Invoke("TweenAlpha", 0.5f);
                textInstance.ShowText("+" + moneyAmount.ToString());
            }
        }
        else
            dieTime -= Time.deltaTime;
    }

    private void OnMouseDown()
    {
        dieTime = -1;
    }

    void TweenAlpha()
    {
        Destroy();
    }

    void Destroy()
    {
        Destroy(gameObject);
    }
}
