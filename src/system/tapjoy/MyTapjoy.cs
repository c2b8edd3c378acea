/*
 * Tapjoy singleton built with an SDK key and an offerwall name. The balance handler adds the
 * reported balance to AppData sys_.ints[13] and saves. It spends that amount through Tapjoy only
 * after the save succeeds, and undoes the addition if the save throws.
 */
using bririlin.unity.system;
using main;
using UnityEngine;
using bririlin.unity.util;

namespace system.tapjoy
{
  public class MyTapjoy : system.tapjoy.ui.Tapjoy
  {
    private const string SDK_KEY = "YOUR_TAPJOY_SDK_KEY";

    private const string OFFEREALL_NAME = "GetFreeTicket";

    public MyTapjoy()
      : base(SDK_KEY, OFFEREALL_NAME, true)
    {
    }

    public static MyTapjoy GetInstance()
    {
      if (system.tapjoy.ui.Tapjoy.instance_ == null)
      {
        system.tapjoy.ui.Tapjoy.instance_ = new MyTapjoy();
      }

      return (MyTapjoy) system.tapjoy.ui.Tapjoy.instance_;
    }

    protected void HandleGetCurrencyBalanceResponse(string currencyName, int balance)
    {
      Print("[MyTapjoy] HandleGetCurrencyBalanceResponse: currencyName: " + currencyName + ", balance: " + balance);


          AppData apdat = AppData.GetInstance();

          apdat.sys_.ints[13] += balance;
      
      try{
          apdat.SaveSystem();
      }
      catch(System.Exception){
          // Undoes the addition and returns before SpendCurrency, so the balance is not spent when
          // the save fails.
          apdat.sys_.ints[13] -= balance;
          return;
      }

          TapjoyUnity.Tapjoy.SpendCurrency(balance);

    }
  }
}
