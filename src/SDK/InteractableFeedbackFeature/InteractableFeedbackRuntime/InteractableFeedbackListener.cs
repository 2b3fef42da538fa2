/*
 * Defines the three services that feedback is routed to: resolving a haptics device from a pointer
 * id, playing haptics, and playing sounds at a world position. InteractableFeedbackListener
 * bundles one implementation of each. Registering interactables hands this bundle to them through
 * SetListener, and RegisterListenerAsGlobalListener stores it in a static field that interactables
 * fall back to when they do not use a custom listener.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Meldator.InteractableFeedback
{
    public interface IInteractableHapticsListener
    {
        void PlayHaptics(HapticsDevice hapticsDevice, float amplitude, float duration);
    }

    public interface IHapticsDeviceResolver
    {
        HapticsDevice GetDevice(int pointerId);
    }

    public interface IInteractableSoundListener
    {
        void PlaySound(string soundTrigger, Vector3 worldPosition);
    }

    public class InteractableFeedbackListener
    {
        /// <summary>
        /// Shared by every interactable whose useCustomListener is false; each later call to
        /// RegisterListenerAsGlobalListener replaces it.
        /// </summary>
        internal static InteractableFeedbackListener GlobalListener;

        private readonly IHapticsDeviceResolver hapticsDeviceResolver;
        public IHapticsDeviceResolver HapticsDeviceResolver => hapticsDeviceResolver;


        private readonly IInteractableHapticsListener hapticsListener;
        public IInteractableHapticsListener HapticsListener => hapticsListener;


        private readonly IInteractableSoundListener soundListener;
        public IInteractableSoundListener SoundListener => soundListener;

        /// <summary>
        /// Arguments are stored without null checks, and UIInteractableFeedbackData calls these
        /// members directly when it plays feedback.
        /// </summary>
        public InteractableFeedbackListener(IHapticsDeviceResolver hapticsDeviceResolver, IInteractableHapticsListener hapticsListener, IInteractableSoundListener soundListener)
        {
            this.hapticsDeviceResolver = hapticsDeviceResolver;
            this.hapticsListener = hapticsListener;
            this.soundListener = soundListener;
        }

        public void RegisterInteractable(InteractableFeedbackData feedbackInteractable)
        {
            // Unity's object bool test, so a destroyed component is treated as missing just like
            // null.
            if (feedbackInteractable)
            {
                // The listener is stored even when useCustomListener is false, in which case the
                // interactable keeps using GlobalListener.
                feedbackInteractable.SetListener(this);
            }
            else
            {
                Debug.LogWarning("Feedback interactable is missing, cannot setup. Is this reference out of date?");
            }
        }

        public void RegisterInteractables(IEnumerable<InteractableFeedbackData> feedbackInteractables)
        {
            if (feedbackInteractables == null)
            {
                return;
            }
            
            foreach (var interactable in feedbackInteractables)
            {
                RegisterInteractable(interactable);
            }
        }

        public override string ToString()
        {
            return $"[{GetType().Name} Device={hapticsDeviceResolver}, Haptics={hapticsListener}, Sound={soundListener}]";
        }

        public void RegisterListenerAsGlobalListener()
        {
            GlobalListener = this;
        }
    }
}
