// The host's part, as Unity and a game would do it: wire the SDK up, then deliver pointer events.
using Meldator.InteractableFeedback;
using UnityEngine;
using UnityEngine.EventSystems;

var game = new ConsoleFeedback();
// The one ConsoleFeedback object serves as device resolver, haptics listener and sound listener
// alike.
var listener = new InteractableFeedbackListener(game, game, game);
System.Console.WriteLine(listener);
// Made global so that button, which leaves useCustomListener unset, is still served.
listener.RegisterListenerAsGlobalListener();

var definition = new InteractableFeedbackDefinition();
definition.hover.soundTrigger = "ui_hover";
definition.click.soundTrigger = "ui_click";
var button = new UIInteractableFeedbackData { feedbackDefinition = definition };
// The null entry is skipped with a "Feedback interactable is missing" warning, as the tests check;
// button is still registered.
listener.RegisterInteractables(new[] { button, null });

// Pointer id 1 goes to GetDevice to pick the haptics device, and the raycast's world position is
// where the sounds play.
var pointer = new PointerEventData { pointerId = 1, pointerCurrentRaycast = new RaycastResult { worldPosition = new Vector3(0.5f, 1.2f, 2f) } };
button.OnPointerEnter(pointer);
// Hover and click each give a haptics pulse and then their sound, in that order.
button.OnPointerClick(pointer);

class ConsoleFeedback : IHapticsDeviceResolver, IInteractableHapticsListener, IInteractableSoundListener
{
    public HapticsDevice GetDevice(int pointerId)
    {
        System.Console.WriteLine($"Device for pointer {pointerId}");
        return new HapticsDevice { identifier = $"controller-{pointerId}", isValid = true };
    }

    public void PlayHaptics(HapticsDevice hapticsDevice, float amplitude, float duration)
    {
        System.Console.WriteLine($"Haptics on {hapticsDevice}: amplitude {amplitude}, duration {duration}s");
    }

    public void PlaySound(string soundTrigger, Vector3 worldPosition)
    {
        System.Console.WriteLine($"Sound '{soundTrigger}' at {worldPosition}");
    }
}
