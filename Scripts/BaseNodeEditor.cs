/*
 * Base component for node editor panels. It holds one BattleConfigNode and gives subclasses
 * helpers that find a child by name and read or write its UIInput text or UICheckbox state.
 * setNode stores the node and then calls the virtual read, so a subclass that overrides read can
 * fill its fields right away and write its values back in write. Every helper logs an error and
 * falls back to a default when the named child is missing.
 */
using UnityEngine;

public class BaseNodeEditor : MonoBehaviour
{
    /// <summary>
    /// Set only through setNode; subclasses read and write it in their read and write overrides.
    /// </summary>
    protected BattleConfigNode _node;


    // Use this for initialization
    private void Start()
    {

    }

    /// <summary>
    /// Empty here; subclasses override it for their own setup.
    /// </summary>
    public virtual void init()
    {

    }

    // Update is called once per frame
    private void Update()
    {

    }

    /// <summary>
    /// The node is stored before read runs, so an overridden read already sees the new node.
    /// </summary>
    public void setNode(BattleConfigNode node)
    {
        _node = node;
        read();
    }

    public virtual void read()
    {

    }

    public virtual void write()
    {

    }

    /// <summary>
    /// FindChild matches a child by name or path under this object. The UIInput may sit on that
    /// child or on any of its descendants.
    /// </summary>
    protected void setInputValue(string inputName, string text)
    {
        Transform tfText = gameObject.transform.FindChild(inputName);

        if (tfText != null)
        {
            tfText.gameObject.GetComponentInChildren<UIInput>().text = text;
        }
        else
        {
            Debug.LogError("setInputValue " + inputName + " not find");
        }
    }
    protected void setInputValue(string inputName, int text)
    {
        Transform tfText = gameObject.transform.FindChild(inputName);

        if (tfText != null)
        {
            tfText.gameObject.GetComponentInChildren<UIInput>().text = text.ToString();
        }
        else
        {
            Debug.LogError("setInputValue " + inputName + " not find");
        }
    }

    protected void setInputValue(string inputName, float text)
    {
        Transform tfText = gameObject.transform.FindChild(inputName);

        if (tfText != null)
        {
            tfText.gameObject.GetComponentInChildren<UIInput>().text = text.ToString();
        }
        else
        {
            Debug.LogError("setInputValue " + inputName + " not find");
        }
    }

    /// <summary>
    /// Returns an empty string when the child is missing, so callers cannot tell a missing field
    /// from an empty one.
    /// </summary>
    protected string getInputValueToString(string inputName)
    {
        Transform tfText = gameObject.transform.FindChild(inputName);

        if (tfText != null)
            return tfText.gameObject.GetComponentInChildren<UIInput>().text;
        else
            Debug.LogError("getInputValueToString " + inputName + " not find");

        return "";
    }
    protected int getInputValueToInt(string inputName)
    {
        // int.Parse uses the current culture and throws on empty or non-numeric text, including
        // the empty string returned for a missing child.
        return int.Parse(getInputValueToString(inputName));
    }

    protected float getInputValueToFloat(string inputName)
    {
        return float.Parse(getInputValueToString(inputName));
    }

    /// <summary>
    /// Unlike the input helpers, the UICheckbox must be on the named child itself, not on one of
    /// its descendants.
    /// </summary>
    protected void setCheckboxValue(string checkboxName, bool isChecked)
    {
        Transform tfCheckbox = gameObject.transform.FindChild(checkboxName);
        if (tfCheckbox != null)
        {
            UICheckbox checkbox = tfCheckbox.gameObject.GetComponent<UICheckbox>();
            checkbox.isChecked = isChecked;
        }
        else
        {
            Debug.LogError("setCheckboxValue " + checkboxName + " not find");
        }
    }

    /// <summary>
    /// A missing child reads as unchecked.
    /// </summary>
    protected bool getCheckboxValue(string checkboxName)
    {
        Transform tfCheckbox = gameObject.transform.FindChild(checkboxName);
        if (tfCheckbox != null)
        {
            UICheckbox checkbox = tfCheckbox.gameObject.GetComponent<UICheckbox>();

            return checkbox.isChecked;
        }
        else
        {
            Debug.LogError("getCheckboxValue " + checkboxName + " not find");
        }

        return false;
    }
}
