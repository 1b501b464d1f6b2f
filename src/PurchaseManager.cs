/*
 * Sets up Unity IAP in Start with one non-consumable and one consumable product, and acts as the
 * store listener. When setup succeeds the controller is kept. Until then it is null, so
 * OnPurchaseClicked must only be called after OnInitialized. A purchase starts in
 * OnPurchaseClicked, which stores the callback, goes through the store, and ends in
 * ProcessPurchase, which calls that callback with "success".
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security; 

public class PurchaseManager : MonoBehaviour, IStoreListener
{
    private IStoreController controller; //【被初始化后的购买对象】，
    void Start() {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance()); //【配置构造器】 
        // 这里写上建立好的消耗品驰掣，
        builder.AddProduct("garrorio.dribbleshot.master.item.removead", ProductType.NonConsumable); //将指定的商品添加到构建器中，【ProductType为商品类型，】，其中【Consumable为消耗品，NonConsumable非消耗品，，Subscription为订阅】

        builder.AddProduct("garrorio.dribbleshot.master.item.Coin10000", ProductType.Consumable); //将指定的商品添加到构建器中，【ProductType为商品类型，】，其中【Consumable为消耗品，NonConsumable非消耗品，，Subscription为订阅】

        UnityPurchasing.Initialize(this, builder); //【在此回调用初始化】，【如果要用IAP Button，需要把方法改为沉默初始化】
    }

    // 初始化完成的回调
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {
        this.controller = controller; //【初後的购买对象定义在参数里，】
        Debug.Log("初始化成功！");
    }

    // 初始化失败的回调
    public void OnInitializeFailed(InitializationFailureReason error) {
        // Reasons not listed here fall through to the general log lines below.
        switch (error) {
            case UnityEngine.Purchasing.InitializationFailureReason.AppNotKnown:
                Debug.LogError("Is your App correctly uploaded on the relevant publisher console?");
                break;
            case UnityEngine.Purchasing.InitializationFailureReason.PurchasingUnavailable:
                Debug.Log("Billing disabled!");
                break;
            case UnityEngine.Purchasing.InitializationFailureReason.NoProductsAvailable:
                Debug.Log("No products available for purchase!");
                break;
        }

        Debug.Log("初始化失败！");
        Debug.LogError(error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e) {
        bool validPurchase = true; // 默认当前购买是合法的

        if (validPurchase) {
            Debug.Log("Purchase OK: " + e.purchasedProduct.definition.id);
            Debug.Log("Receipt: " + e.purchasedProduct.receipt);
            if (null != purchaseAction) {
                purchaseAction("success");
            }
        }


        // Complete tells the store the purchase is finished, so it is not delivered again later.
        return PurchaseProcessingResult.Complete;
    }




    /// <summary>
    /// A failure is only logged. purchaseAction is not called, so the caller hears nothing back.
    /// </summary>
    public void OnPurchaseFailed(Product item, PurchaseFailureReason r) {
        Debug.Log("Purchase failed: " + item.definition.id);
        Debug.Log(r);
    }





    // 使用这个方法，发起购买
    // 其中productId是您在“Unity->账户中心”为所购买的物品起的id
    public Action<string> purchaseAction;
    public void OnPurchaseClicked(string productId,Action<string> action) {
        // Only one callback is kept. A second call replaces it, and the callback stays set after
        // use.
        purchaseAction = action;
        controller.InitiatePurchase(productId);
    }
}
