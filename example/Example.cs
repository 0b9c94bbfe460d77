#:project ../src/BelviVio.csproj
#:property PublishAot=false
using FistVR;
using UnityEngine;

// The loader, then the game: a fist, a hand over a slot holding a magazine, and an empty handgun.
new GameObject().AddComponent<BelviVio.BetterAkimbo>();
FVRViveHand hand = new GameObject().AddComponent<FVRViveHand>();
hand.Start();
hand.Input.FingerCurl_Index = 0.8f;
UnityEngine.Object.FindObjectOfType<BelviVio.PUNCH>().OnTriggerStay(null);
FVRQuickBeltSlot slot = hand.CurrentHoveredQuickbeltSlot = new FVRQuickBeltSlot();
slot.CurObject = new GameObject().AddComponent<FVRFireArmMagazine>();
slot.CurObject.m_quickbeltSlot = slot;
new GameObject().AddComponent<Handgun>().UpdateInteraction(hand);
