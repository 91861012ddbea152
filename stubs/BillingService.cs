// Stand-in for the app store's billing service. It answers half a second after a purchase request,
// and it answers unpaid: only a test's own call sets AnswerPaid.
using UnityEngine;

public static class BillingService
{
    public static bool AnswerPaid;

    public class Request
    {
        public bool Paid;

        readonly float answerTime = Time.time + 0.5f;

        public bool Done
        {
            get { return Time.time >= answerTime; }
        }
    }

    public static Request Purchase(string product)
    {
        Debug.Log("billing: purchase " + product + ", answer " + (AnswerPaid ? "paid" : "unpaid"));
        return new Request { Paid = AnswerPaid };
    }
}
