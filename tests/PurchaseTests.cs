/*
 * Tests for PurchaseManager. Each test puts a manager on a new GameObject, calls OnPurchaseClicked
 * or OnInitializeFailed, and checks what reaches the result callback and the text in Log.Out and
 * Log.Error.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class PurchaseTests
{
    const string Coins = "garrorio.dribbleshot.master.item.Coin10000";

    static PurchaseManager Started()
    {
        GameObject shop = new GameObject("Shop");
        PurchaseManager manager = shop.AddComponent<PurchaseManager>();
        // SendMessage calls the component's Start method by name, so each click test runs Start
        // before OnPurchaseClicked.
        shop.SendMessage("Start");
        return manager;
    }

    [Fact]
    public void AClickIsAnsweredUnpaidAndLogged()
    {
        using (Log log = new Log())
        {
            List<string> results = new List<string>();
            Started().OnPurchaseClicked(Coins, results.Add);
            Assert.Empty(results);
            // Removing "\r" lets the expected "\n" match on either newline style.
            Assert.Contains("Purchase failed: " + Coins + "\n" + PurchaseFailureReason.PaymentDeclined, log.Out.Replace("\r", ""));
        }
    }

    [Fact]
    public void APaidPurchaseCallsTheActionWithSuccess()
    {
        // The flag is static, so the finally block resets it even when an assert throws, and other
        // tests keep the unpaid path.
        StandInStore.paysForTest = true;
        try
        {
            using (Log log = new Log())
            {
                List<string> results = new List<string>();
                Started().OnPurchaseClicked("garrorio.dribbleshot.master.item.removead", results.Add);
                Assert.Equal(new[] { "success" }, results);
                Assert.Contains("Purchase OK: garrorio.dribbleshot.master.item.removead", log.Out);
                Assert.Contains("Receipt: {", log.Out);
            }
        }
        finally
        {
            StandInStore.paysForTest = false;
        }
    }

    [Fact]
    public void AnUnknownProductFails()
    {
        using (Log log = new Log())
        {
            // The callback fails the test if the manager ever reports a result for an unknown id.
            Started().OnPurchaseClicked("no.such.item", s => Assert.Fail(s));
            Assert.Contains("Purchase failed: no.such.item\n" + PurchaseFailureReason.ProductUnavailable, log.Out.Replace("\r", ""));
        }
    }

    [Theory]
    [InlineData(InitializationFailureReason.AppNotKnown, "", "Is your App correctly uploaded on the relevant publisher console?")]
    [InlineData(InitializationFailureReason.PurchasingUnavailable, "Billing disabled!", "")]
    [InlineData(InitializationFailureReason.NoProductsAvailable, "No products available for purchase!", "")]
    public void EachInitialisationFailureIsLogged(InitializationFailureReason reason, string logged, string error)
    {
        using (Log log = new Log())
        {
            new GameObject("Shop").AddComponent<PurchaseManager>().OnInitializeFailed(reason);
            Assert.Contains(logged, log.Out);
            // With an empty error the expected text is only the reason. For AppNotKnown it is the
            // console question, then "\n", then "AppNotKnown".
            Assert.Contains(error + (error == "" ? "" : "\n") + reason, log.Error.Replace("\r", ""));
        }
    }
}
