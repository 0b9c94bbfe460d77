/*
 * Checks through the stubs that a curled hand holding nothing enables the punch collider only
 * until the next physics step, and that an empty handgun logs once over a quickbelt slot and twice
 * when that slot holds a magazine. The static constructor makes the loader once, before either
 * test runs.
 */
#:package xunit.v3.mtp-off@4.0.3
#:project ../src/BelviVio.csproj
#:property PublishAot=false
using FistVR;
using UnityEngine;
using Xunit;

public class Tests
{
    static Tests()
    {
        new GameObject().AddComponent<BelviVio.BetterAkimbo>();
    }

    static string Log(Action action)
    {
        StringWriter log = new StringWriter();
        // Each call installs a fresh writer and leaves it in place, so the result holds only what
        // the action printed through the stub's Debug.Log.
        Console.SetOut(log);
        action();
        return log.ToString();
    }

    [Fact]
    public void FistHoldingNothingTurnsColpOnUntilNextPhysicsStep()
    {
        FVRViveHand hand = new GameObject().AddComponent<FVRViveHand>();
        hand.Start();
        BelviVio.PUNCH punch = UnityEngine.Object.FindObjectOfType<BelviVio.PUNCH>();
        Assert.True(punch.colt.isTrigger);
        punch.OnTriggerStay(null);
        Assert.False(punch.colp.enabled);
        hand.Input.FingerCurl_Pinky = 0.8f;
        hand.CurrentInteractable = new GameObject().AddComponent<FVRPhysicalObject>();
        // A pinky curl alone counts as a fist here, yet holding an object still keeps colp off.
        punch.OnTriggerStay(null);
        Assert.False(punch.colp.enabled);
        hand.CurrentInteractable = null;
        punch.OnTriggerStay(null);
        Assert.True(punch.colp.enabled);
        punch.FixedUpdate();
        Assert.False(punch.colp.enabled);
    }

    [Fact]
    public void EmptyHandgunOverQuickbeltSlotLogsMagazine()
    {
        FVRViveHand hand = new GameObject().AddComponent<FVRViveHand>();
        FVRQuickBeltSlot slot = hand.CurrentHoveredQuickbeltSlot = new FVRQuickBeltSlot();
        Handgun gun = new GameObject().AddComponent<Handgun>();
        Assert.Equal("Open to yoink!\n", Log(() => gun.UpdateInteraction(hand)));
        FVRFireArmMagazine mag = new GameObject().AddComponent<FVRFireArmMagazine>();
        slot.CurObject = gun.Magazine = mag;
        mag.m_quickbeltSlot = slot;
        Assert.Equal("", Log(() => gun.UpdateInteraction(hand)));
        gun.Magazine = null;
        Assert.Equal("Open to yoink!\nYoinkmag!!\n", Log(() => gun.UpdateInteraction(hand)));
    }
}
