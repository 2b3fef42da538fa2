/*
 * Checks the feedback SDK by making the test class its own device resolver and both listeners, so
 * each haptics pulse and sound is added to played as a tuple in call order. Each test drives a
 * control with a pointer of id 7 and compares played against tuples built from device and
 * position; Control wires a control through a new listener with useCustomListener set.
 */
using System.Collections.Generic;
using System.IO;
using Meldator.InteractableFeedback;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class FeedbackTests : IHapticsDeviceResolver, IInteractableHapticsListener, IInteractableSoundListener
{
    private readonly List<object> played = new List<object>();
    private readonly Vector3 position = new Vector3(1, 2, 3);
    /// <summary>
    /// Built to match what GetDevice returns for pointer 7, the id Pointer uses, so the expected
    /// tuples can name it.
    /// </summary>
    private readonly HapticsDevice device = new HapticsDevice { identifier = "pointer 7", isValid = true };

    HapticsDevice IHapticsDeviceResolver.GetDevice(int pointerId) => new HapticsDevice { identifier = $"pointer {pointerId}", isValid = true };
    void IInteractableHapticsListener.PlayHaptics(HapticsDevice hapticsDevice, float amplitude, float duration) => played.Add((hapticsDevice, amplitude, duration));
    void IInteractableSoundListener.PlaySound(string soundTrigger, Vector3 worldPosition) => played.Add((soundTrigger, worldPosition));

    private PointerEventData Pointer() => new PointerEventData { pointerId = 7, pointerCurrentRaycast = new RaycastResult { worldPosition = position } };

    private UIInteractableFeedbackData Control(InteractableFeedbackDefinition definition)
    {
        var control = new UIInteractableFeedbackData { feedbackDefinition = definition, useCustomListener = true };
        new InteractableFeedbackListener(this, this, this).RegisterInteractable(control);
        return control;
    }

    [Fact]
    public void HoverAndClickPlayThroughTheRegisteredCustomListener()
    {
        var definition = new InteractableFeedbackDefinition();
        definition.click.soundTrigger = "click";
        var control = Control(definition);

        control.OnPointerEnter(Pointer());
        control.OnPointerClick(Pointer());

        // Hover gives amplitude 0.3 for 0.005 s and then its default sound trigger; click gives
        // 0.9 for 0.1 s and then "click".
        Assert.Equal(new object[] { (device, 0.3f, 0.005f), ("", position), (device, 0.9f, 0.1f), ("click", position) }, played);
    }

    [Fact]
    public void GlobalListenerServesAControlWithoutCustomListener()
    {
        new InteractableFeedbackListener(this, this, this).RegisterListenerAsGlobalListener();
        var control = new UIInteractableFeedbackData { feedbackDefinition = new InteractableFeedbackDefinition() };

        control.OnPointerClick(Pointer());

        Assert.Equal(new object[] { (device, 0.9f, 0.1f), ("", position) }, played);
    }

    [Fact]
    public void RegisteringWarnsAndSkipsANullEntryAndIgnoresANullCollection()
    {
        var control = new UIInteractableFeedbackData { feedbackDefinition = new InteractableFeedbackDefinition(), useCustomListener = true };
        var listener = new InteractableFeedbackListener(this, this, this);
        var console = new StringWriter();
        // Redirects standard output, where the stub's Debug.LogWarning writes, so the warning text
        // can be read back.
        System.Console.SetOut(console);

        listener.RegisterInteractables(new[] { null, control });
        listener.RegisterInteractables(null);
        control.OnPointerClick(Pointer());

        Assert.Contains("Feedback interactable is missing", console.ToString());
        // Two entries, one pulse and one sound from the click, show that the control after the
        // null entry was still registered and that the null collection did not throw.
        Assert.Equal(2, played.Count);
    }

    [Fact]
    public void HapticsOffPlaysOnlyTheSoundAndNoDefinitionPlaysNothing()
    {
        var definition = new InteractableFeedbackDefinition();
        definition.hover.haptics = false;

        Control(definition).OnPointerEnter(Pointer());
        // A control with no definition plays nothing, so the only entry is the hover sound left
        // once haptics was turned off.
        Control(null).OnPointerClick(Pointer());

        Assert.Equal(new object[] { ("", position) }, played);
    }
}
