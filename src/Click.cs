/*
 * Every frame, writes the user's current money amount into the gold text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Click : MonoBehaviour
{
    public Text goldDisplay;
    public Text GPC;

    void Update()
    {
        goldDisplay.text = "Builds: " + User.instance.Money.Amount.ToString();
    }
}
