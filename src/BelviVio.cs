/*
 * A BepInEx plugin that applies Harmony patches to the game's handguns and VR hands. A prefix on
 * Handgun.UpdateInteraction only logs, when an empty gun meets a hovered quickbelt slot. A postfix
 * on each FVRViveHand.Start attaches a PUNCH object to that hand. PUNCH briefly switches on a
 * solid sphere when the hand makes a fist while touching something.
 */
using BepInEx;
using UnityEngine;
using FistVR;
using HarmonyLib;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace BelviVio
{
    [BepInPlugin("BelviVio.BetterAkimbo", "BetterAkimbo", "1.0.0")]
    [HarmonyPatch]
    public class BetterAkimbo : BaseUnityPlugin
    {
        public void Awake()
        {
            // PatchAll applies every [HarmonyPatch] class in this assembly, including PUNCHPATCH.
            new Harmony("BelviVio.BetterAkimbo").PatchAll();
        }
        [HarmonyPatch(typeof(Handgun), "UpdateInteraction")]
        [HarmonyPrefix]
        public static bool Handgun_UpdateInteraction_HitEjector(Handgun __instance, ref FVRViveHand hand)
        {
            bool flag = hand.CurrentHoveredQuickbeltSlot != null && __instance.Magazine == null;
            if (flag)
            {
                Debug.Log("Open to yoink!");
                bool flag2 = hand.CurrentHoveredQuickbeltSlot.CurObject != null && hand.CurrentHoveredQuickbeltSlot.CurObject.m_quickbeltSlot.CurObject is FVRFireArmMagazine;
                if (flag2)
                {
                    Debug.Log("Yoinkmag!!");
                }
            }
            // Returning true lets the original UpdateInteraction always run afterwards.
            return true;
        }
    }
    [HarmonyPatch]
    public class PUNCHPATCH
    {
        /// <summary>
        /// The new object sits at the hand's origin as its child, so the spheres follow the hand;
        /// hand is set after AddComponent, so PUNCH.Awake runs before it exists.
        /// </summary>
        [HarmonyPatch(typeof(FVRViveHand), "Start")]
        [HarmonyPostfix]
        public static void FVRViveHand_Start_beginPUNCH(FVRViveHand __instance)
        {
            (new GameObject
            {
                transform = 
                {
                    parent = __instance.gameObject.transform,
                    localPosition = Vector3.zero,
                    localRotation = Quaternion.identity
                }
            }.gameObject.AddComponent(typeof(PUNCH)) as PUNCH).hand = __instance;
        }
    }
    public class PUNCH : MonoBehaviour
    {
        public void Awake()
        {
            // colt is a trigger that only senses overlaps; colp is a solid sphere that stays off
            // until a punch.
            this.colt = base.gameObject.AddComponent<SphereCollider>();
            this.colt.isTrigger = true;
            this.colp = base.gameObject.AddComponent<SphereCollider>();
            this.colp.enabled = false;
        }
        public void FixedUpdate()
        {
            // This limits a punch to roughly one physics step of solid contact.
            if (this.colp.enabled)
            {
                this.colp.enabled = false;
            }
        }
        public void OnTriggerStay(Collider other)
        {
            // One finger curled to 0.8 or more counts as a fist; index at 0.9 alone is enough.
            if (this.hand.Input.FingerCurl_Thumb >= 0.8f || this.hand.Input.FingerCurl_Index >= 0.8f || this.hand.Input.FingerCurl_Middle >= 0.8f || this.hand.Input.FingerCurl_Ring >= 0.8f || this.hand.Input.FingerCurl_Pinky >= 0.8f)
            {
                // A hand holding an interactable never punches.
                if (this.hand.CurrentInteractable == null)
                {
                    Debug.Log("PUNCH!!!!!");
                    this.colp.enabled = true;
                }
            }
        }
        public FVRViveHand hand;
        public Collider colt;
        public Collider colp;
        public FVRPhysicalObject obj;
        public Rigidbody _rb;
        public GameObject obj_go;
    }
}
