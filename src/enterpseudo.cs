/*
 * Handles a name-entry panel that passes the typed name to the GameScript on CardGame and then
 * hides itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class enterpseudo : MonoBehaviour
{
    public InputField myinputfield;
    private GameScript gameScript;
    public string textpseudo = string.Empty;

    void Start()
    {

        gameScript = GameObject.Find("CardGame").GetComponent<GameScript>();
        textpseudo = myinputfield.text;
        // The field's placeholder text counts as no entry.
        if (textpseudo == "Enter text...")
        {
            textpseudo = string.Empty;
        }

    }


    void Update()
    {

    }

    public void pseudook()
    {
        // Only an empty stored name accepts the field text; a name already read in Start leads to
        // cancel instead.
        if (textpseudo == string.Empty)
        {
            textpseudo = myinputfield.text;
            print("textpseudo = " + textpseudo);
            gameScript.pasconfig = false;
            gameScript.pseudoman = textpseudo;
            gameObject.SetActive(false);
            gameScript.gocountry = true;
        }
        else
        {
            pseudocancel();
        }

    }

    public void pseudocancel()
    {
        textpseudo = string.Empty;
        gameScript.isCMode = false;
        gameObject.SetActive(false);
    }

}
