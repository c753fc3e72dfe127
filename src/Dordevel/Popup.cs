/*
 * Shows a modal message through the one scene Popup. Callers fill a PopupBuilder with chained
 * setters, then Popup.Show copies it onto the Popup whose Awake ran last. Fill shows the first and
 * second buttons only when their label is non-null, and the close button only when closeButton is
 * set. It rewires every button and then activates the popup, so Awake must have run before any
 * Show.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Dordevel
{
  public class PopupBuilder
  {
    /// <summary>
    /// Fields left unset stay null, and a null label hides its button.
    /// </summary>
    public string title, text, firstLabel, secondLabel;
    public Action firstAction, secondAction;
    public bool closeButton;

    public static PopupBuilder Create()
    {
      return new PopupBuilder();
    }

    public PopupBuilder SetTitle(string title)
    {
      this.title = title;
      return this;
    }

    public PopupBuilder SetText(string text)
    {
      this.text = text;
      return this;
    }

    public PopupBuilder SetFirstButton(string label, Action action)
    {
      firstLabel = label;
      firstAction = action;
      return this;
    }

    public PopupBuilder SetSecondButton(string label, Action action)
    {
      secondLabel = label;
      secondAction = action;
      return this;
    }

    public PopupBuilder SetCloseButton(bool show)
    {
      closeButton = show;
      return this;
    }
  }

  public class Popup : MonoBehaviour
  {
    public static Popup instance;
    public Text title, text, firstLabel, secondLabel;
    public Button first, second, close;

    void Awake()
    {
      instance = this;
    }

    /// <summary>
    /// Every button hides the popup, then runs its action; a button that was not set does not show.
    /// </summary>
    public static void Show(PopupBuilder builder)
    {
      instance.Fill(builder);
    }

    void Fill(PopupBuilder builder)
    {
      title.text = builder.title;
      text.text = builder.text;
      firstLabel.text = builder.firstLabel;
      secondLabel.text = builder.secondLabel;
      // Whether the button shows depends on the label, not the action, so a label with a null
      // action still shows and only closes.
      SetButton(first, builder.firstLabel != null, builder.firstAction);
      SetButton(second, builder.secondLabel != null, builder.secondAction);
      SetButton(close, builder.closeButton, null);
      gameObject.SetActive(true);
    }

    void SetButton(Button button, bool shown, Action action)
    {
      button.gameObject.SetActive(shown);
      // Listeners are cleared first so that a reused popup never also runs an action from an
      // earlier Show.
      button.onClick.RemoveAllListeners();
      button.onClick.AddListener(() =>
      {
        // The popup hides before the action runs, so an action that calls Show again leaves the
        // new popup visible.
        gameObject.SetActive(false);
        action?.Invoke();
      });
    }
  }
}
