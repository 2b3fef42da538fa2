/*
 * Turns Unity UI pointer enter and click events on a Selectable into haptic and sound feedback,
 * taking the hover or click settings from the definition asset and sending them to the active
 * listener.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Meldator.InteractableFeedback
{
    [RequireComponent(typeof(Selectable))]
    public class UIInteractableFeedbackData : InteractableFeedbackData, IPointerEnterHandler, IPointerClickHandler
    {
        public void OnPointerClick(PointerEventData eventData)
        {
            // Without a definition asset the event produces no feedback at all.
            if (feedbackDefinition)
            {
                ProcessEventData(eventData, feedbackDefinition.click);
            }            
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if (feedbackDefinition)
            {
                ProcessEventData(eventData, feedbackDefinition.hover);
            }
        }

        private void ProcessEventData(PointerEventData eventData, InteractableFeedbackDefinition.StateInfo info)
        {
            // The sound is sent on every event even when haptics is off; with default click
            // settings haptics plays at amplitude 0.9 for duration 0.1 on the device resolved from
            // the pointer id.
            if (info.haptics)
            {
                var device = ActiveFeedbackListener.HapticsDeviceResolver.GetDevice(eventData.pointerId);
                ActiveFeedbackListener.HapticsListener.PlayHaptics(device, info.amplitude, info.duration);
            }
            ActiveFeedbackListener.SoundListener.PlaySound(info.soundTrigger, eventData.pointerCurrentRaycast.worldPosition);
        }
    }
}
