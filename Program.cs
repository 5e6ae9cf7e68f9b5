/*
 * Builds the purchase pop-up and broadcasts a purchase request for the chapter and unlock way
 * given in the first two arguments. It then clicks each further named button under "Kuang/", or
 * the pop-up itself for "-".
 */
using Soduko.Service;
using UIFrameWork;
using UnityEngine;

var popUp = new Transform { name = "Purchase_Accept_PopUp" };
popUp.AddComponent<Purchase_Accept_PopUp>();
EventCenter.Broadcast(eEventType.PURCHASE_ACCEPT, new Chapter { chapterId = int.Parse(args[0]), unLockWay = int.Parse(args[1]) });
foreach (var button in args[2..])
    (button == "-" ? popUp : popUp.Find("Kuang/" + button)).GetComponent<ClickListener>().OnPointerClick(null);
