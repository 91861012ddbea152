using UnityEngine;
using System.Collections;

/// <summary>
/// Sells funds through the billing service and keeps the player's funds in PlayerPrefs.
/// </summary>
public class StoreManager : MonoBehaviour
{
    public static StoreManager Instance;

    [Tooltip("Billing product identifiers; StoreItem.ItemIndex indexes them.")]
    public string[] ProductIdentifiers;

    [Tooltip("Funds each product gives, by the same index.")]
    public int[] ProductFunds;

    [Tooltip("Seconds the purchase result stays on screen.")]
    public float ResultDuration = 2;

    /// State of the purchase in progress, shown by StoreLoadingLabel.
    [HideInInspector]
    public string Message;

    void Awake()
    {
        Instance = this;
    }

    public void AddFunds(int amount)
    {
        PlayerPrefs.SetInt("funds", PlayerPrefs.GetInt("funds", 0) + amount);
        PlayerPrefs.Save();
    }

    public void Buy(int index)
    {
        StartCoroutine(Purchase(index));
    }

    IEnumerator Purchase(int index)
    {
        // Menu.Loading hides the items and ignores clicks until the result has been shown.
        Menu.Instance.Loading = true;
        Message = "Purchasing...";

        var request = BillingService.Purchase(ProductIdentifiers[index]);
        while (!request.Done)
            yield return null;

        // Only a paid answer adds funds.
        if (request.Paid)
        {
            AddFunds(ProductFunds[index]);
            Message = "Purchase complete";
        }
        else
        {
            Message = "Purchase failed";
        }

        yield return new WaitForSeconds(ResultDuration);

        Menu.Instance.Loading = false;
    }
}
