/*
 * Purchase confirmation popup for unlocking a chapter. Awake caches the text fields, wires the
 * buttons and subscribes to PURCHASE_ACCEPT, whose Chapter payload sets the price and starts a
 * balance lookup. The free and buy buttons both send the same unlock request with that chapter's
 * id. On success the popup closes and broadcasts PURCHASE_SUCCEED; otherwise it shows a failure
 * tip. The subscription is removed in OnDestroy.
 */
using System.Collections.Generic;
using Soduko.Interface;
using Soduko.Service;
using Soduko.Tool;
using LitJson;
using UIFrameWork;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 购买确认弹窗
/// </summary>
public class Purchase_Accept_PopUp : BaseUI
{
    private Chapter chapter;

    private Text Purchase_Title;

    private Text price;

    private Text balance;
    void Awake()
    {
        currentUIType.type = UIFormType.Normal;
        currentUIType.mode = UIFormShowMode.Normal;
        currentUIType.lucenyType = UIFormLucenyType.ImPenetrable;


        Purchase_Title = UnityHelper.Find(transform, "Kuang/Purchase_Title").GetComponent<Text>();
        price = UnityHelper.Find(transform, "Kuang/Buy_Btn/price_Image/price").GetComponent<Text>();
        balance = UnityHelper.Find(transform, "Kuang/balance_Image/balance").GetComponent<Text>();

        // A click on the popup's root transform closes the popup.
        RigisterBtnOnClick(transform, (PointerEventData go) =>
        {
            CloseUI();
        });

        RigisterBtnOnClick("Kuang/Free_Btn", (PointerEventData go) =>
        {
            onFree();
        });
        RigisterBtnOnClick("Kuang/Buy_Btn", (PointerEventData go) =>
        {
            onBuy();
        });
        // The cast selects the one-argument Chapter callback type, and OnDestroy repeats it when
        // unsubscribing.
        EventCenter.AddListener(eEventType.PURCHASE_ACCEPT, (CallBack<Chapter>)onChapterData);


    }

    private void onChapterData(Chapter chapter) {
        this.chapter = chapter;
        // The chapter's unLockWay value is displayed as the price.
        price.text = chapter.unLockWay.ToString();//解锁所需游戏币

        UserService.findUserMoneyByUserId(this, null, (obj) => {
            if ("success" == CommonUtil.getStatus(obj)) {
                //把游戏币数额设置下
                JsonData data = (JsonData)obj;
                // The balance text is only overwritten when the response holds money.userMoney;
                // otherwise the old text stays.
                if (data != null && data["money"]["userMoney"] != null) {
                    balance.text = data["money"]["userMoney"].ToString();
                }
                
            }
        });
    }

    //调用免费接口
    private void onFree() {

        Dictionary<string, object> param = new Dictionary<string, object>();
        // Chapter must already be set by a PURCHASE_ACCEPT event before either button is pressed.
        param.Add("chapterId", chapter.chapterId);

        CourseService.saveCourseChapterUnlock(this, param, (obj) => {
            if ("success" == CommonUtil.getStatus(obj))
            {
                CloseUI();
                EventCenter.Broadcast(eEventType.PURCHASE_SUCCEED);
            }
            else
            {
                UIManager.instance.ShowTips(("获取失败"));
                Debuger.Log("获取失败");           
            }
        });
    }
    //购买,同样调用解锁接口
    private void onBuy()
    {
        // Buying sends the same request as the free path.
        onFree();
    }

    void Start()
    {
    }

    void Update()
    {

    }

    void OnDestroy() {
        EventCenter.RemoveListener(eEventType.PURCHASE_ACCEPT, (CallBack<Chapter>)onChapterData);
    }

}
