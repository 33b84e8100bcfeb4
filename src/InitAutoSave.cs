/*
 * Seeds Unity's PlayerPrefs with a default value for every autosave key named here, so later reads
 * find a value even on a first launch. Start calls the init helpers one after another and then
 * calls PlayerPrefs.Save once to write out everything they stored. Each helper repeats one guard:
 * it tests a key with HasKey and writes a default only when the key is absent. Counters get 0
 * through SetInt, and card slots and undo strings get the text "null" through SetString. Values
 * stored in an earlier session therefore survive. The helpers share nothing but the PlayerPrefs
 * store, and each one touches its own key names.
 */
using UnityEngine;

/// <summary>
/// A MonoBehaviour that does all its work in Start; Update is empty, so nothing happens per frame.
/// A second run, from another instance or a reloaded scene, repeats every HasKey check but writes
/// nothing, because every key then exists. Unity does not order Start calls between objects unless
/// script execution order is configured. A script that reads these keys from its own Awake, or from
/// a Start that happens to run first, can therefore still meet a missing key on a fresh install.
/// </summary>
public class InitAutoSave : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        //AUTOSAVE INIT
        //--Init Game environnment
        autosave_init_gamenv();
        //--Init general structure for the tableau piles
        autosave_init_longpiles();
        //--Init Tableau Piles
        autosave_init_Pile0();
        // The seven tableau helpers differ only in the pile digit inside their keys. Pile1 touches
        // only names beginning TPile1Card, so swapping its place with any other helper leaves the
        // stored result the same.
        autosave_init_Pile1();
        // A pile helper writes up to 39 keys on a fresh install, 13 slots times three suffixes,
        // and none on later launches once those names exist.
        autosave_init_Pile2();
        // Pile digits 0 to 6 are the only ones given slot keys; a name such as TPile7Card1HR is
        // never seeded by any call here.
        autosave_init_Pile3();
        // Moving Pile3 anywhere in this sequence stores the same values, since no helper reads a
        // key that another one writes.
        autosave_init_Pile4();
        // Pile5 writes only TPile5Card keys. Its counter TPile5Length is handled by the loop in
        // autosave_init_longpiles, which Start calls before the pile helpers.
        autosave_init_Pile5();
        // Pile6 is the last tableau pile and matches the k < 7 bound in autosave_init_longpiles.
        // An eighth pile would need a new helper here and a bound of 8 there, or either its slot
        // keys or its TPile7Length counter would go unseeded.
        autosave_init_Pile6();
        //--Init Suit Piles
        autosave_init_SuitPile0();
        // Suit piles are numbered 0 to 3, the same range as the n < 4 loop that seeds SPile0Length
        // to SPile3Length.
        autosave_init_SuitPile1();
        // SuitPile2 seeds only SPile2Card keys. Its counter SPile2Length comes from
        // autosave_init_longpiles, which runs earlier here, though nothing depends on that order.
        autosave_init_SuitPile2();
        // After the last suit pile come the waste pile, the deck pile and the undo group, and only
        // then PlayerPrefs.Save, so one call writes out every default stored in this Start. Save
        // writes pending values to storage at once instead of waiting for a normal quit, so the
        // defaults persist even if the process ends abruptly before quitting.
        autosave_init_SuitPile3();
        //--Init Waste Pile
        autosave_init_WastePile();
        //--Init Deck Pile
        autosave_init_DeckPile();
        //--Save "Undo" variables
        autosave_init_undo();
        //--PlayerPrefs Save Function 
        PlayerPrefs.Save();
    }

    // Update is called once per frame
    void Update()
    {

    }

    //Init game environement function
    private void autosave_init_gamenv()
    {
        // HasKey is true whatever type the stored value has. A key NBMoves that already held a
        // string would pass this check and stay a string; the int default applies only when the
        // name is absent.
        if (!PlayerPrefs.HasKey("NBMoves"))
        {
            // Reached on a first launch or after the key is deleted; a count such as 57 left by an
            // earlier session is kept as it is.
            PlayerPrefs.SetInt("NBMoves", 0);
        }
        // Time gets an int default. The unit of the value is not fixed here, only its starting
        // point of 0.
        if (!PlayerPrefs.HasKey("Time"))
        {
            // If Time is removed with PlayerPrefs.DeleteKey or DeleteAll, the next launch writes 0
            // again, since the guard then sees a missing name.
            PlayerPrefs.SetInt("Time", 0);
        }
        // The three counter checks are independent, so Score is seeded even when NBMoves and Time
        // already exist, and the other way round.
        if (!PlayerPrefs.HasKey("Score"))
        {
            // Score starts at 0 through SetInt like the other two counters, so all three are read
            // back with GetInt.
            PlayerPrefs.SetInt("Score", 0);
        }
    }
    //Init undo functionality
    private void autosave_init_undo()
    {
        // Builds 300 undo entries, i from 0 to 299, each with four keys, for 1200 in all. Example:
        // i = 42 gives SPileList42, HPileList42, LCard42 and LCARDFL42. Undo indices are 0-based,
        // unlike the card slots further down, which start at 1. The HasKey checks run for every
        // entry on every launch, so 1200 of the roughly 1800 checks in Start happen here.
        for (int i = 0; i < 300; i++)
        {
            // SPileList entries are ints keyed by index alone. SPileList0 never clashes with the
            // suit counter SPile0Length, because the letter L, not a digit, follows the shared
            // SPile prefix.
            if (!PlayerPrefs.HasKey("SPileList" + i))
            {
                // Each of the 300 SPileList slots starts at 0. Only indices 0 to 299 exist after
                // this loop, so an index of 300 or more names a key that was never seeded.
                PlayerPrefs.SetInt("SPileList" + i, 0);
            }
            // HPileList uses the same index range, int type and default as SPileList. The two
            // families are checked separately, so one can be present while the other is missing.
            if (!PlayerPrefs.HasKey("HPileList" + i))
            {
                // The last key written here is HPileList299, when i is 299; the loop stops before
                // i reaches 300.
                PlayerPrefs.SetInt("HPileList" + i, 0);
            }
            // The index follows LCard directly. LCard7 and LCARDFL7 stay different keys because FL
            // sits between the prefix and the digits. A new prefix that equals LCard followed by
            // digits would collide with these keys.
            if (!PlayerPrefs.HasKey("LCard" + i))
            {
                // The default is the four-letter text "null", not a C# null reference, so code
                // that tests an LCard slot for emptiness has to compare with that string.
                PlayerPrefs.SetString("LCard" + i, "null");
            }
            // LCARDFL slots, like LCard slots, are strings, while SPileList and HPileList are
            // ints. Each family is read with the getter that matches the setter used here.
            if (!PlayerPrefs.HasKey("LCARDFL" + i))
            {
                // The LCARDFL default repeats LCard's "null" text, so both string families start
                // from the same placeholder at every index from 0 to 299.
                PlayerPrefs.SetString("LCARDFL" + i, "null");
            }
        }
        // The four length counters and IdxShot sit outside the loop because there is one of each,
        // not one per index. Each is seeded to 0 whatever the 300 indexed slots already hold.
        if (!PlayerPrefs.HasKey("SPLLength"))
        {
            // SPLLength is seeded on its own, and nothing here ties its value to how many
            // SPileList slots hold data. Keeping it between 0 and 300 is up to the code that
            // updates it.
            PlayerPrefs.SetInt("SPLLength", 0);
        }
        // A stored HPLLength of any value, say 12, is kept; the write below runs only when the
        // name is absent.
        if (!PlayerPrefs.HasKey("HPLLength"))
        {
            // HPLLength follows the same guard. Deleting it alone resets only this counter to 0 on
            // the next launch and leaves the HPileList entries as they were.
            PlayerPrefs.SetInt("HPLLength", 0);
        }
        // LCardLength cannot collide with an indexed LCard key, since "LCard" + i appends only
        // digits: i = 42 gives LCard42, never a name ending in Length.
        if (!PlayerPrefs.HasKey("LCardLength"))
        {
            // On a fresh install LCardLength starts at 0 in the same Start that first fills the
            // 300 LCard slots with the text "null".
            PlayerPrefs.SetInt("LCardLength", 0);
        }
        // The guard for LCFLLength is independent of the one for LCardLength, so deleting one of
        // them resets only that one.
        if (!PlayerPrefs.HasKey("LCFLLength"))
        {
            // LCFLLength is an int, even though the LCARDFL entries it sits beside are strings.
            PlayerPrefs.SetInt("LCFLLength", 0);
        }
        // IdxShot is the last key of the undo group, an int at 0 seeded once rather than per
        // index.
        if (!PlayerPrefs.HasKey("IdxShot"))
        {
            // After this write the undo group holds 1205 keys on a fresh install: 1200 from the
            // loop and five single counters.
            PlayerPrefs.SetInt("IdxShot", 0);
        }
    }
    //Init general structure for the tableau piles
    private void autosave_init_longpiles()
    {
        // One loop covers all seven tableau counters because their names differ only in the pile
        // number: k from 0 to 6 gives TPile0Length to TPile6Length.
        for(int k = 0; k < 7; k++)
        {
            // k.ToString() turns 3 into "3", so k = 3 checks TPile3Length. The tested name and the
            // written name below come from the same expression and must stay identical, or one
            // name would be tested while another was written.
            if (!PlayerPrefs.HasKey("TPile" + k.ToString() + "Length"))
            {
                // Seven counters at 0, one per tableau pile, match the seven autosave_init_Pile
                // helpers that Start calls.
                PlayerPrefs.SetInt("TPile" + k.ToString() + "Length", 0);
            }
        }
        
        // n runs 0 to 3, giving SPile0Length to SPile3Length. These share the SPile prefix with
        // suit slot keys such as SPile0Card1HR, and the words Length and Card keep the two apart.
        for(int n = 0; n < 4; n++)
        {
            // For n = 2 the name is SPile2Length, the counter beside the SPile2Card keys seeded by
            // autosave_init_SuitPile2.
            if (!PlayerPrefs.HasKey("SPile" + n.ToString() + "Length"))
            {
                // Like the tableau counters, each suit counter starts at 0 and keeps any stored
                // value on later launches.
                PlayerPrefs.SetInt("SPile" + n.ToString() + "Length", 0);
            }
        }

        // The waste and deck counters carry no pile number because there is one pile of each, so
        // they sit outside the loops.
        if (!PlayerPrefs.HasKey("WPileLength"))
        {
            // WPileLength starts at 0. The waste pile has 24 preset slots, so values from 0 to 24
            // point only at seeded keys.
            PlayerPrefs.SetInt("WPileLength", 0);
        }
        // A missing DPileLength is treated like the other counters: it is written as 0, while an
        // existing value is left untouched.
        if (!PlayerPrefs.HasKey("DPileLength"))
        {
            // DPileLength completes 13 counters in all: 7 tableau, 4 suit, 1 waste and 1 deck.
            PlayerPrefs.SetInt("DPileLength", 0);
        }
    }

    //Tableau piles indivual init function
    private void autosave_init_Pile0()
    {
        // Slot keys follow the pattern TPile{pile}Card{slot}{suffix}, with slots 1 to 13 and
        // suffixes HR, HS and IV; pile 0, slot 1 and suffix HR give the first name here. Slots
        // count from 1, unlike the k and n loop indices.
        if (!PlayerPrefs.HasKey("TPile0Card1HR"))
        {
            // Each slot key defaults to the text "null", the same placeholder the LCard and
            // LCARDFL undo strings use.
            PlayerPrefs.SetString("TPile0Card1HR", "null");
        }
        // HS is the second of the three suffixes. Each of a slot's three keys is guarded on its
        // own, so a slot can end up with some suffixes already stored and others freshly seeded.
        if (!PlayerPrefs.HasKey("TPile0Card1HS"))
        {
            PlayerPrefs.SetString("TPile0Card1HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card1IV"))
        {
            PlayerPrefs.SetString("TPile0Card1IV", "null");
        }
        // Slot 2 starts here. Slot s begins at check 3 × (s − 1) + 1 of this method, so slot 2 is
        // check 4 and slot 5 is check 13.
        if (!PlayerPrefs.HasKey("TPile0Card2HR"))
        {
            PlayerPrefs.SetString("TPile0Card2HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card2HS"))
        {
            PlayerPrefs.SetString("TPile0Card2HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card2IV"))
        {
            PlayerPrefs.SetString("TPile0Card2IV", "null");
        }
        // Slot 3 covers checks 7 to 9: TPile0Card3HR, TPile0Card3HS and TPile0Card3IV.
        if (!PlayerPrefs.HasKey("TPile0Card3HR"))
        {
            PlayerPrefs.SetString("TPile0Card3HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card3HS"))
        {
            PlayerPrefs.SetString("TPile0Card3HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card3IV"))
        {
            PlayerPrefs.SetString("TPile0Card3IV", "null");
        }
        // Slot 4 covers checks 10 to 12. The pattern never varies, so the method holds 13 × 3 = 39
        // guards.
        if (!PlayerPrefs.HasKey("TPile0Card4HR"))
        {
            PlayerPrefs.SetString("TPile0Card4HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card4HS"))
        {
            PlayerPrefs.SetString("TPile0Card4HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card4IV"))
        {
            PlayerPrefs.SetString("TPile0Card4IV", "null");
        }
        // Slot 5 begins at check 13, as 3 × 4 + 1 gives.
        if (!PlayerPrefs.HasKey("TPile0Card5HR"))
        {
            PlayerPrefs.SetString("TPile0Card5HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card5HS"))
        {
            PlayerPrefs.SetString("TPile0Card5HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card5IV"))
        {
            PlayerPrefs.SetString("TPile0Card5IV", "null");
        }
        // Slot 6 of pile 0 begins at check 16. With three checks per slot, the method ends at
        // check 39 no matter which guards actually write.
        if (!PlayerPrefs.HasKey("TPile0Card6HR"))
        {
            PlayerPrefs.SetString("TPile0Card6HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card6HS"))
        {
            PlayerPrefs.SetString("TPile0Card6HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card6IV"))
        {
            PlayerPrefs.SetString("TPile0Card6IV", "null");
        }
        // Slot 7 is the middle of the 13 slots, with six slots before it and six after.
        if (!PlayerPrefs.HasKey("TPile0Card7HR"))
        {
            PlayerPrefs.SetString("TPile0Card7HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card7HS"))
        {
            PlayerPrefs.SetString("TPile0Card7HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card7IV"))
        {
            PlayerPrefs.SetString("TPile0Card7IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card8HR"))
        {
            PlayerPrefs.SetString("TPile0Card8HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card8HS"))
        {
            PlayerPrefs.SetString("TPile0Card8HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card8IV"))
        {
            PlayerPrefs.SetString("TPile0Card8IV", "null");
        }
        // Slot 9 is the last single-digit index; each of its names, such as TPile0Card9HR, is 13
        // characters long.
        if (!PlayerPrefs.HasKey("TPile0Card9HR"))
        {
            PlayerPrefs.SetString("TPile0Card9HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card9HS"))
        {
            PlayerPrefs.SetString("TPile0Card9HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card9IV"))
        {
            PlayerPrefs.SetString("TPile0Card9IV", "null");
        }
        // Slot 10 is the first two-digit index. TPile0Card10HR cannot be taken for slot 1, because
        // suffixes are letters only and so cannot begin with the digit 0.
        if (!PlayerPrefs.HasKey("TPile0Card10HR"))
        {
            PlayerPrefs.SetString("TPile0Card10HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card10HS"))
        {
            PlayerPrefs.SetString("TPile0Card10HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card10IV"))
        {
            PlayerPrefs.SetString("TPile0Card10IV", "null");
        }
        // Slot 11 starts at check 31, from 3 × 10 + 1.
        if (!PlayerPrefs.HasKey("TPile0Card11HR"))
        {
            PlayerPrefs.SetString("TPile0Card11HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card11HS"))
        {
            PlayerPrefs.SetString("TPile0Card11HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card11IV"))
        {
            PlayerPrefs.SetString("TPile0Card11IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card12HR"))
        {
            PlayerPrefs.SetString("TPile0Card12HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card12HS"))
        {
            PlayerPrefs.SetString("TPile0Card12HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card12IV"))
        {
            PlayerPrefs.SetString("TPile0Card12IV", "null");
        }
        // Slot 13 is the highest tableau slot given a key; a TPile0Length above 13 would point at
        // names nothing here seeds.
        if (!PlayerPrefs.HasKey("TPile0Card13HR"))
        {
            PlayerPrefs.SetString("TPile0Card13HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile0Card13HS"))
        {
            PlayerPrefs.SetString("TPile0Card13HS", "null");
        }
        // Check 38 of 39; only TPile0Card13IV remains for pile 0.
        if (!PlayerPrefs.HasKey("TPile0Card13IV"))
        {
            // The 39th key of pile 0 closes the method, and no later step depends on the outcome
            // of any guard here.
            PlayerPrefs.SetString("TPile0Card13IV", "null");
        }

    }
    /// <summary>
    /// Repeats Pile0's 39 guards with the digit 1 after TPile. A change to the slot count or
    /// suffixes has to be made in all seven tableau helpers, and also in the four suit helpers and
    /// the waste and deck helpers if the layouts are to stay alike.
    /// </summary>
    private void autosave_init_Pile1()
    {
        // TPile1Card1HR differs from TPile0Card1HR only in the pile digit, which is all that keeps
        // the piles' slots apart in the single PlayerPrefs namespace.
        if (!PlayerPrefs.HasKey("TPile1Card1HR"))
        {
            PlayerPrefs.SetString("TPile1Card1HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card1HS"))
        {
            PlayerPrefs.SetString("TPile1Card1HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card1IV"))
        {
            PlayerPrefs.SetString("TPile1Card1IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card2HR"))
        {
            PlayerPrefs.SetString("TPile1Card2HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card2HS"))
        {
            PlayerPrefs.SetString("TPile1Card2HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card2IV"))
        {
            PlayerPrefs.SetString("TPile1Card2IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card3HR"))
        {
            PlayerPrefs.SetString("TPile1Card3HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card3HS"))
        {
            PlayerPrefs.SetString("TPile1Card3HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card3IV"))
        {
            PlayerPrefs.SetString("TPile1Card3IV", "null");
        }
        // Slot 4 of pile 1; across piles 0 and 1 the guard count reaches 39 + 12 = 51 by the end
        // of this slot.
        if (!PlayerPrefs.HasKey("TPile1Card4HR"))
        {
            PlayerPrefs.SetString("TPile1Card4HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card4HS"))
        {
            PlayerPrefs.SetString("TPile1Card4HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card4IV"))
        {
            PlayerPrefs.SetString("TPile1Card4IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card5HR"))
        {
            PlayerPrefs.SetString("TPile1Card5HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card5HS"))
        {
            PlayerPrefs.SetString("TPile1Card5HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card5IV"))
        {
            PlayerPrefs.SetString("TPile1Card5IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card6HR"))
        {
            PlayerPrefs.SetString("TPile1Card6HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card6HS"))
        {
            PlayerPrefs.SetString("TPile1Card6HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card6IV"))
        {
            PlayerPrefs.SetString("TPile1Card6IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card7HR"))
        {
            PlayerPrefs.SetString("TPile1Card7HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card7HS"))
        {
            PlayerPrefs.SetString("TPile1Card7HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card7IV"))
        {
            PlayerPrefs.SetString("TPile1Card7IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card8HR"))
        {
            PlayerPrefs.SetString("TPile1Card8HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card8HS"))
        {
            PlayerPrefs.SetString("TPile1Card8HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card8IV"))
        {
            PlayerPrefs.SetString("TPile1Card8IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card9HR"))
        {
            PlayerPrefs.SetString("TPile1Card9HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card9HS"))
        {
            PlayerPrefs.SetString("TPile1Card9HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card9IV"))
        {
            PlayerPrefs.SetString("TPile1Card9IV", "null");
        }
        // From slot 10 on, names grow by one character: TPile1Card10HS has 14 characters against
        // 13 for TPile1Card9HS.
        if (!PlayerPrefs.HasKey("TPile1Card10HR"))
        {
            PlayerPrefs.SetString("TPile1Card10HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card10HS"))
        {
            PlayerPrefs.SetString("TPile1Card10HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card10IV"))
        {
            PlayerPrefs.SetString("TPile1Card10IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card11HR"))
        {
            PlayerPrefs.SetString("TPile1Card11HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card11HS"))
        {
            PlayerPrefs.SetString("TPile1Card11HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card11IV"))
        {
            PlayerPrefs.SetString("TPile1Card11IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card12HR"))
        {
            PlayerPrefs.SetString("TPile1Card12HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card12HS"))
        {
            PlayerPrefs.SetString("TPile1Card12HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card12IV"))
        {
            PlayerPrefs.SetString("TPile1Card12IV", "null");
        }
        // Slot 13 of pile 1 covers checks 37 to 39.
        if (!PlayerPrefs.HasKey("TPile1Card13HR"))
        {
            PlayerPrefs.SetString("TPile1Card13HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card13HS"))
        {
            PlayerPrefs.SetString("TPile1Card13HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile1Card13IV"))
        {
            // After this write the tableau total is 78 keys, 39 each for piles 0 and 1.
            PlayerPrefs.SetString("TPile1Card13IV", "null");
        }

    }
    /// <summary>
    /// Seeds pile 2's keys; when this method returns, piles 0 to 2 account for 117 tableau keys.
    /// </summary>
    private void autosave_init_Pile2()
    {
        // In TPile2Card1HR the pile digit 2 sits between TPile and Card, the same place it takes
        // in the counter TPile2Length.
        if (!PlayerPrefs.HasKey("TPile2Card1HR"))
        {
            PlayerPrefs.SetString("TPile2Card1HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card1HS"))
        {
            PlayerPrefs.SetString("TPile2Card1HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card1IV"))
        {
            PlayerPrefs.SetString("TPile2Card1IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card2HR"))
        {
            PlayerPrefs.SetString("TPile2Card2HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card2HS"))
        {
            PlayerPrefs.SetString("TPile2Card2HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card2IV"))
        {
            PlayerPrefs.SetString("TPile2Card2IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card3HR"))
        {
            PlayerPrefs.SetString("TPile2Card3HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card3HS"))
        {
            PlayerPrefs.SetString("TPile2Card3HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card3IV"))
        {
            PlayerPrefs.SetString("TPile2Card3IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card4HR"))
        {
            PlayerPrefs.SetString("TPile2Card4HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card4HS"))
        {
            PlayerPrefs.SetString("TPile2Card4HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card4IV"))
        {
            PlayerPrefs.SetString("TPile2Card4IV", "null");
        }
        // Slot 5 of pile 2 begins here: check 13 within the method, and check 91 counted across
        // piles 0 to 2 (78 + 13).
        if (!PlayerPrefs.HasKey("TPile2Card5HR"))
        {
            PlayerPrefs.SetString("TPile2Card5HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card5HS"))
        {
            PlayerPrefs.SetString("TPile2Card5HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card5IV"))
        {
            PlayerPrefs.SetString("TPile2Card5IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card6HR"))
        {
            PlayerPrefs.SetString("TPile2Card6HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card6HS"))
        {
            PlayerPrefs.SetString("TPile2Card6HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card6IV"))
        {
            PlayerPrefs.SetString("TPile2Card6IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card7HR"))
        {
            PlayerPrefs.SetString("TPile2Card7HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card7HS"))
        {
            PlayerPrefs.SetString("TPile2Card7HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card7IV"))
        {
            PlayerPrefs.SetString("TPile2Card7IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card8HR"))
        {
            PlayerPrefs.SetString("TPile2Card8HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card8HS"))
        {
            PlayerPrefs.SetString("TPile2Card8HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card8IV"))
        {
            PlayerPrefs.SetString("TPile2Card8IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card9HR"))
        {
            PlayerPrefs.SetString("TPile2Card9HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card9HS"))
        {
            PlayerPrefs.SetString("TPile2Card9HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card9IV"))
        {
            PlayerPrefs.SetString("TPile2Card9IV", "null");
        }
        // Slot 10 of pile 2, where names such as TPile2Card10HR reach 14 characters.
        if (!PlayerPrefs.HasKey("TPile2Card10HR"))
        {
            PlayerPrefs.SetString("TPile2Card10HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card10HS"))
        {
            PlayerPrefs.SetString("TPile2Card10HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card10IV"))
        {
            PlayerPrefs.SetString("TPile2Card10IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card11HR"))
        {
            PlayerPrefs.SetString("TPile2Card11HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card11HS"))
        {
            PlayerPrefs.SetString("TPile2Card11HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card11IV"))
        {
            PlayerPrefs.SetString("TPile2Card11IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card12HR"))
        {
            PlayerPrefs.SetString("TPile2Card12HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card12HS"))
        {
            PlayerPrefs.SetString("TPile2Card12HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card12IV"))
        {
            PlayerPrefs.SetString("TPile2Card12IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card13HR"))
        {
            PlayerPrefs.SetString("TPile2Card13HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card13HS"))
        {
            PlayerPrefs.SetString("TPile2Card13HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile2Card13IV"))
        {
            // The last pile 2 key, TPile2Card13IV, is the 117th tableau key.
            PlayerPrefs.SetString("TPile2Card13IV", "null");
        }

    }
    /// <summary>
    /// Pile 3 brings the tableau total to 156 keys, the same number the four suit helpers add
    /// together.
    /// </summary>
    private void autosave_init_Pile3()
    {
        // Pile 3 starts at its slot 1; as for every pile, slot numbering here does not start from
        // 0.
        if (!PlayerPrefs.HasKey("TPile3Card1HR"))
        {
            PlayerPrefs.SetString("TPile3Card1HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card1HS"))
        {
            PlayerPrefs.SetString("TPile3Card1HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card1IV"))
        {
            PlayerPrefs.SetString("TPile3Card1IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card2HR"))
        {
            PlayerPrefs.SetString("TPile3Card2HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card2HS"))
        {
            PlayerPrefs.SetString("TPile3Card2HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card2IV"))
        {
            PlayerPrefs.SetString("TPile3Card2IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card3HR"))
        {
            PlayerPrefs.SetString("TPile3Card3HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card3HS"))
        {
            PlayerPrefs.SetString("TPile3Card3HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card3IV"))
        {
            PlayerPrefs.SetString("TPile3Card3IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card4HR"))
        {
            PlayerPrefs.SetString("TPile3Card4HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card4HS"))
        {
            PlayerPrefs.SetString("TPile3Card4HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card4IV"))
        {
            PlayerPrefs.SetString("TPile3Card4IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card5HR"))
        {
            PlayerPrefs.SetString("TPile3Card5HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card5HS"))
        {
            PlayerPrefs.SetString("TPile3Card5HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card5IV"))
        {
            PlayerPrefs.SetString("TPile3Card5IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card6HR"))
        {
            PlayerPrefs.SetString("TPile3Card6HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card6HS"))
        {
            PlayerPrefs.SetString("TPile3Card6HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card6IV"))
        {
            PlayerPrefs.SetString("TPile3Card6IV", "null");
        }
        // Slot 7 of pile 3 starts at check 19, from 3 × 6 + 1.
        if (!PlayerPrefs.HasKey("TPile3Card7HR"))
        {
            PlayerPrefs.SetString("TPile3Card7HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card7HS"))
        {
            PlayerPrefs.SetString("TPile3Card7HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card7IV"))
        {
            PlayerPrefs.SetString("TPile3Card7IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card8HR"))
        {
            PlayerPrefs.SetString("TPile3Card8HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card8HS"))
        {
            PlayerPrefs.SetString("TPile3Card8HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card8IV"))
        {
            PlayerPrefs.SetString("TPile3Card8IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card9HR"))
        {
            PlayerPrefs.SetString("TPile3Card9HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card9HS"))
        {
            PlayerPrefs.SetString("TPile3Card9HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card9IV"))
        {
            PlayerPrefs.SetString("TPile3Card9IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card10HR"))
        {
            PlayerPrefs.SetString("TPile3Card10HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card10HS"))
        {
            PlayerPrefs.SetString("TPile3Card10HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card10IV"))
        {
            PlayerPrefs.SetString("TPile3Card10IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card11HR"))
        {
            PlayerPrefs.SetString("TPile3Card11HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card11HS"))
        {
            PlayerPrefs.SetString("TPile3Card11HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card11IV"))
        {
            PlayerPrefs.SetString("TPile3Card11IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card12HR"))
        {
            PlayerPrefs.SetString("TPile3Card12HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card12HS"))
        {
            PlayerPrefs.SetString("TPile3Card12HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card12IV"))
        {
            PlayerPrefs.SetString("TPile3Card12IV", "null");
        }
        // Slot 13 of pile 3; its IV key ends this method.
        if (!PlayerPrefs.HasKey("TPile3Card13HR"))
        {
            PlayerPrefs.SetString("TPile3Card13HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card13HS"))
        {
            PlayerPrefs.SetString("TPile3Card13HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile3Card13IV"))
        {
            PlayerPrefs.SetString("TPile3Card13IV", "null");
        }

    }
    /// <summary>
    /// Pile 4's 39 keys raise the tableau total to 195.
    /// </summary>
    private void autosave_init_Pile4()
    {
        // TPile4Card1HR opens the fifth of the seven tableau key sets.
        if (!PlayerPrefs.HasKey("TPile4Card1HR"))
        {
            PlayerPrefs.SetString("TPile4Card1HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card1HS"))
        {
            PlayerPrefs.SetString("TPile4Card1HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card1IV"))
        {
            PlayerPrefs.SetString("TPile4Card1IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card2HR"))
        {
            PlayerPrefs.SetString("TPile4Card2HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card2HS"))
        {
            PlayerPrefs.SetString("TPile4Card2HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card2IV"))
        {
            PlayerPrefs.SetString("TPile4Card2IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card3HR"))
        {
            PlayerPrefs.SetString("TPile4Card3HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card3HS"))
        {
            PlayerPrefs.SetString("TPile4Card3HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card3IV"))
        {
            PlayerPrefs.SetString("TPile4Card3IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card4HR"))
        {
            PlayerPrefs.SetString("TPile4Card4HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card4HS"))
        {
            PlayerPrefs.SetString("TPile4Card4HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card4IV"))
        {
            PlayerPrefs.SetString("TPile4Card4IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card5HR"))
        {
            PlayerPrefs.SetString("TPile4Card5HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card5HS"))
        {
            PlayerPrefs.SetString("TPile4Card5HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card5IV"))
        {
            PlayerPrefs.SetString("TPile4Card5IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card6HR"))
        {
            PlayerPrefs.SetString("TPile4Card6HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card6HS"))
        {
            PlayerPrefs.SetString("TPile4Card6HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card6IV"))
        {
            PlayerPrefs.SetString("TPile4Card6IV", "null");
        }
        // Slot 7 of pile 4 holds TPile4Card7HR, TPile4Card7HS and TPile4Card7IV.
        if (!PlayerPrefs.HasKey("TPile4Card7HR"))
        {
            PlayerPrefs.SetString("TPile4Card7HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card7HS"))
        {
            PlayerPrefs.SetString("TPile4Card7HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card7IV"))
        {
            PlayerPrefs.SetString("TPile4Card7IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card8HR"))
        {
            PlayerPrefs.SetString("TPile4Card8HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card8HS"))
        {
            PlayerPrefs.SetString("TPile4Card8HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card8IV"))
        {
            PlayerPrefs.SetString("TPile4Card8IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card9HR"))
        {
            PlayerPrefs.SetString("TPile4Card9HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card9HS"))
        {
            PlayerPrefs.SetString("TPile4Card9HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card9IV"))
        {
            PlayerPrefs.SetString("TPile4Card9IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card10HR"))
        {
            PlayerPrefs.SetString("TPile4Card10HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card10HS"))
        {
            PlayerPrefs.SetString("TPile4Card10HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card10IV"))
        {
            PlayerPrefs.SetString("TPile4Card10IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card11HR"))
        {
            PlayerPrefs.SetString("TPile4Card11HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card11HS"))
        {
            PlayerPrefs.SetString("TPile4Card11HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card11IV"))
        {
            PlayerPrefs.SetString("TPile4Card11IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card12HR"))
        {
            PlayerPrefs.SetString("TPile4Card12HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card12HS"))
        {
            PlayerPrefs.SetString("TPile4Card12HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card12IV"))
        {
            PlayerPrefs.SetString("TPile4Card12IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card13HR"))
        {
            PlayerPrefs.SetString("TPile4Card13HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card13HS"))
        {
            PlayerPrefs.SetString("TPile4Card13HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile4Card13IV"))
        {
            // TPile4Card13IV is tableau key 195, or 39 × 5.
            PlayerPrefs.SetString("TPile4Card13IV", "null");
        }

    }
    /// <summary>
    /// Pile 5 follows the same layout and brings the tableau total to 234 keys.
    /// </summary>
    private void autosave_init_Pile5()
    {
        // The sixth tableau key set starts with TPile5Card1HR.
        if (!PlayerPrefs.HasKey("TPile5Card1HR"))
        {
            PlayerPrefs.SetString("TPile5Card1HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card1HS"))
        {
            PlayerPrefs.SetString("TPile5Card1HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card1IV"))
        {
            PlayerPrefs.SetString("TPile5Card1IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card2HR"))
        {
            PlayerPrefs.SetString("TPile5Card2HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card2HS"))
        {
            PlayerPrefs.SetString("TPile5Card2HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card2IV"))
        {
            PlayerPrefs.SetString("TPile5Card2IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card3HR"))
        {
            PlayerPrefs.SetString("TPile5Card3HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card3HS"))
        {
            PlayerPrefs.SetString("TPile5Card3HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card3IV"))
        {
            PlayerPrefs.SetString("TPile5Card3IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card4HR"))
        {
            PlayerPrefs.SetString("TPile5Card4HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card4HS"))
        {
            PlayerPrefs.SetString("TPile5Card4HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card4IV"))
        {
            PlayerPrefs.SetString("TPile5Card4IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card5HR"))
        {
            PlayerPrefs.SetString("TPile5Card5HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card5HS"))
        {
            PlayerPrefs.SetString("TPile5Card5HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card5IV"))
        {
            PlayerPrefs.SetString("TPile5Card5IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card6HR"))
        {
            PlayerPrefs.SetString("TPile5Card6HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card6HS"))
        {
            PlayerPrefs.SetString("TPile5Card6HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card6IV"))
        {
            PlayerPrefs.SetString("TPile5Card6IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card7HR"))
        {
            PlayerPrefs.SetString("TPile5Card7HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card7HS"))
        {
            PlayerPrefs.SetString("TPile5Card7HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card7IV"))
        {
            PlayerPrefs.SetString("TPile5Card7IV", "null");
        }
        // Slot 8 of pile 5 begins at check 22, from 3 × 7 + 1.
        if (!PlayerPrefs.HasKey("TPile5Card8HR"))
        {
            PlayerPrefs.SetString("TPile5Card8HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card8HS"))
        {
            PlayerPrefs.SetString("TPile5Card8HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card8IV"))
        {
            PlayerPrefs.SetString("TPile5Card8IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card9HR"))
        {
            PlayerPrefs.SetString("TPile5Card9HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card9HS"))
        {
            PlayerPrefs.SetString("TPile5Card9HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card9IV"))
        {
            // TPile5Card9IV finishes slot 9 of pile 5, the last single-digit slot of that pile.
            PlayerPrefs.SetString("TPile5Card9IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card10HR"))
        {
            PlayerPrefs.SetString("TPile5Card10HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card10HS"))
        {
            PlayerPrefs.SetString("TPile5Card10HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card10IV"))
        {
            PlayerPrefs.SetString("TPile5Card10IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card11HR"))
        {
            PlayerPrefs.SetString("TPile5Card11HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card11HS"))
        {
            PlayerPrefs.SetString("TPile5Card11HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card11IV"))
        {
            PlayerPrefs.SetString("TPile5Card11IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card12HR"))
        {
            PlayerPrefs.SetString("TPile5Card12HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card12HS"))
        {
            PlayerPrefs.SetString("TPile5Card12HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card12IV"))
        {
            PlayerPrefs.SetString("TPile5Card12IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card13HR"))
        {
            PlayerPrefs.SetString("TPile5Card13HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card13HS"))
        {
            PlayerPrefs.SetString("TPile5Card13HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile5Card13IV"))
        {
            // TPile5Card13IV is tableau key 234.
            PlayerPrefs.SetString("TPile5Card13IV", "null");
        }

    }
    /// <summary>
    /// Pile 6 is the last tableau helper, and its 39 keys complete the tableau total of 273.
    /// </summary>
    private void autosave_init_Pile6()
    {
        // Pile digit 6 is the highest one seeded, matching the loop's top value k = 6 for
        // TPile6Length.
        if (!PlayerPrefs.HasKey("TPile6Card1HR"))
        {
            PlayerPrefs.SetString("TPile6Card1HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card1HS"))
        {
            PlayerPrefs.SetString("TPile6Card1HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card1IV"))
        {
            PlayerPrefs.SetString("TPile6Card1IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card2HR"))
        {
            PlayerPrefs.SetString("TPile6Card2HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card2HS"))
        {
            PlayerPrefs.SetString("TPile6Card2HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card2IV"))
        {
            PlayerPrefs.SetString("TPile6Card2IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card3HR"))
        {
            PlayerPrefs.SetString("TPile6Card3HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card3HS"))
        {
            PlayerPrefs.SetString("TPile6Card3HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card3IV"))
        {
            PlayerPrefs.SetString("TPile6Card3IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card4HR"))
        {
            PlayerPrefs.SetString("TPile6Card4HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card4HS"))
        {
            PlayerPrefs.SetString("TPile6Card4HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card4IV"))
        {
            PlayerPrefs.SetString("TPile6Card4IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card5HR"))
        {
            PlayerPrefs.SetString("TPile6Card5HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card5HS"))
        {
            PlayerPrefs.SetString("TPile6Card5HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card5IV"))
        {
            PlayerPrefs.SetString("TPile6Card5IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card6HR"))
        {
            PlayerPrefs.SetString("TPile6Card6HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card6HS"))
        {
            PlayerPrefs.SetString("TPile6Card6HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card6IV"))
        {
            PlayerPrefs.SetString("TPile6Card6IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card7HR"))
        {
            PlayerPrefs.SetString("TPile6Card7HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card7HS"))
        {
            PlayerPrefs.SetString("TPile6Card7HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card7IV"))
        {
            PlayerPrefs.SetString("TPile6Card7IV", "null");
        }
        // Slot 8 of pile 6; counting this one, six slots and 18 guards remain in the tableau
        // group.
        if (!PlayerPrefs.HasKey("TPile6Card8HR"))
        {
            PlayerPrefs.SetString("TPile6Card8HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card8HS"))
        {
            PlayerPrefs.SetString("TPile6Card8HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card8IV"))
        {
            PlayerPrefs.SetString("TPile6Card8IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card9HR"))
        {
            PlayerPrefs.SetString("TPile6Card9HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card9HS"))
        {
            PlayerPrefs.SetString("TPile6Card9HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card9IV"))
        {
            PlayerPrefs.SetString("TPile6Card9IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card10HR"))
        {
            PlayerPrefs.SetString("TPile6Card10HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card10HS"))
        {
            PlayerPrefs.SetString("TPile6Card10HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card10IV"))
        {
            PlayerPrefs.SetString("TPile6Card10IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card11HR"))
        {
            PlayerPrefs.SetString("TPile6Card11HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card11HS"))
        {
            PlayerPrefs.SetString("TPile6Card11HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card11IV"))
        {
            PlayerPrefs.SetString("TPile6Card11IV", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card12HR"))
        {
            PlayerPrefs.SetString("TPile6Card12HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card12HS"))
        {
            PlayerPrefs.SetString("TPile6Card12HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card12IV"))
        {
            PlayerPrefs.SetString("TPile6Card12IV", "null");
        }
        // Slot 13 of pile 6, the last tableau slot, covers checks 37 to 39.
        if (!PlayerPrefs.HasKey("TPile6Card13HR"))
        {
            PlayerPrefs.SetString("TPile6Card13HR", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card13HS"))
        {
            PlayerPrefs.SetString("TPile6Card13HS", "null");
        }
        if (!PlayerPrefs.HasKey("TPile6Card13IV"))
        {
            // TPile6Card13IV is the last tableau key: 7 piles × 13 slots × 3 suffixes = 273.
            PlayerPrefs.SetString("TPile6Card13IV", "null");
        }

    }

    //Suite piles indivual init function
    private void autosave_init_SuitPile0()
    {
        // Suit slot keys swap the TPile prefix for SPile but keep 13 slots and the suffixes HR, HS
        // and IV, so SPile0Card1HR begins 39 keys for suit pile 0.
        if (!PlayerPrefs.HasKey("SPile0Card1HR"))
        {
            // Like the tableau slots, suit slots default to the text "null" through SetString.
            PlayerPrefs.SetString("SPile0Card1HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card1HS"))
        {
            PlayerPrefs.SetString("SPile0Card1HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card1IV"))
        {
            PlayerPrefs.SetString("SPile0Card1IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card2HR"))
        {
            PlayerPrefs.SetString("SPile0Card2HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card2HS"))
        {
            PlayerPrefs.SetString("SPile0Card2HS", "null");
        }
        // SPile0Card2IV ends slot 2; suit slot numbers, like tableau ones, start at 1.
        if (!PlayerPrefs.HasKey("SPile0Card2IV"))
        {
            PlayerPrefs.SetString("SPile0Card2IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card3HR"))
        {
            PlayerPrefs.SetString("SPile0Card3HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card3HS"))
        {
            PlayerPrefs.SetString("SPile0Card3HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card3IV"))
        {
            PlayerPrefs.SetString("SPile0Card3IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card4HR"))
        {
            PlayerPrefs.SetString("SPile0Card4HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card4HS"))
        {
            PlayerPrefs.SetString("SPile0Card4HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card4IV"))
        {
            PlayerPrefs.SetString("SPile0Card4IV", "null");
        }
        // Slot 5 of suit pile 0 is check 13 of 39, as in the tableau helpers.
        if (!PlayerPrefs.HasKey("SPile0Card5HR"))
        {
            PlayerPrefs.SetString("SPile0Card5HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card5HS"))
        {
            PlayerPrefs.SetString("SPile0Card5HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card5IV"))
        {
            PlayerPrefs.SetString("SPile0Card5IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card6HR"))
        {
            PlayerPrefs.SetString("SPile0Card6HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card6HS"))
        {
            PlayerPrefs.SetString("SPile0Card6HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card6IV"))
        {
            PlayerPrefs.SetString("SPile0Card6IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card7HR"))
        {
            PlayerPrefs.SetString("SPile0Card7HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card7HS"))
        {
            PlayerPrefs.SetString("SPile0Card7HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card7IV"))
        {
            PlayerPrefs.SetString("SPile0Card7IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card8HR"))
        {
            PlayerPrefs.SetString("SPile0Card8HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card8HS"))
        {
            PlayerPrefs.SetString("SPile0Card8HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card8IV"))
        {
            PlayerPrefs.SetString("SPile0Card8IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card9HR"))
        {
            PlayerPrefs.SetString("SPile0Card9HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card9HS"))
        {
            PlayerPrefs.SetString("SPile0Card9HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card9IV"))
        {
            PlayerPrefs.SetString("SPile0Card9IV", "null");
        }
        // Slot 10 of suit pile 0; SPile0Card10HR is 14 characters, like its tableau counterpart.
        if (!PlayerPrefs.HasKey("SPile0Card10HR"))
        {
            PlayerPrefs.SetString("SPile0Card10HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card10HS"))
        {
            PlayerPrefs.SetString("SPile0Card10HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card10IV"))
        {
            PlayerPrefs.SetString("SPile0Card10IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card11HR"))
        {
            PlayerPrefs.SetString("SPile0Card11HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card11HS"))
        {
            PlayerPrefs.SetString("SPile0Card11HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card11IV"))
        {
            PlayerPrefs.SetString("SPile0Card11IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card12HR"))
        {
            PlayerPrefs.SetString("SPile0Card12HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card12HS"))
        {
            PlayerPrefs.SetString("SPile0Card12HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card12IV"))
        {
            PlayerPrefs.SetString("SPile0Card12IV", "null");
        }
        // Slot 13 is the highest suit slot; an SPile0Length above 13 would refer to names seeded
        // nowhere here.
        if (!PlayerPrefs.HasKey("SPile0Card13HR"))
        {
            PlayerPrefs.SetString("SPile0Card13HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card13HS"))
        {
            PlayerPrefs.SetString("SPile0Card13HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile0Card13IV"))
        {
            // SPile0Card13IV ends suit pile 0, the first 39 of 156 suit keys.
            PlayerPrefs.SetString("SPile0Card13IV", "null");
        }

    }
    /// <summary>
    /// Suit pile 1 uses the digit 1 in SPile1Card names; the matching counter SPile1Length is
    /// seeded by the n loop.
    /// </summary>
    private void autosave_init_SuitPile1()
    {
        // SPile1Card1HR shares the SPile prefix with the SPileList entries in the undo group, and
        // the character after SPile keeps the two apart.
        if (!PlayerPrefs.HasKey("SPile1Card1HR"))
        {
            PlayerPrefs.SetString("SPile1Card1HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card1HS"))
        {
            PlayerPrefs.SetString("SPile1Card1HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card1IV"))
        {
            PlayerPrefs.SetString("SPile1Card1IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card2HR"))
        {
            PlayerPrefs.SetString("SPile1Card2HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card2HS"))
        {
            PlayerPrefs.SetString("SPile1Card2HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card2IV"))
        {
            PlayerPrefs.SetString("SPile1Card2IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card3HR"))
        {
            PlayerPrefs.SetString("SPile1Card3HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card3HS"))
        {
            PlayerPrefs.SetString("SPile1Card3HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card3IV"))
        {
            PlayerPrefs.SetString("SPile1Card3IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card4HR"))
        {
            PlayerPrefs.SetString("SPile1Card4HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card4HS"))
        {
            PlayerPrefs.SetString("SPile1Card4HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card4IV"))
        {
            PlayerPrefs.SetString("SPile1Card4IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card5HR"))
        {
            PlayerPrefs.SetString("SPile1Card5HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card5HS"))
        {
            PlayerPrefs.SetString("SPile1Card5HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card5IV"))
        {
            PlayerPrefs.SetString("SPile1Card5IV", "null");
        }
        // Slot 6 of suit pile 1 begins at check 16, from 3 × 5 + 1.
        if (!PlayerPrefs.HasKey("SPile1Card6HR"))
        {
            PlayerPrefs.SetString("SPile1Card6HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card6HS"))
        {
            PlayerPrefs.SetString("SPile1Card6HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card6IV"))
        {
            PlayerPrefs.SetString("SPile1Card6IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card7HR"))
        {
            PlayerPrefs.SetString("SPile1Card7HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card7HS"))
        {
            PlayerPrefs.SetString("SPile1Card7HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card7IV"))
        {
            PlayerPrefs.SetString("SPile1Card7IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card8HR"))
        {
            PlayerPrefs.SetString("SPile1Card8HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card8HS"))
        {
            PlayerPrefs.SetString("SPile1Card8HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card8IV"))
        {
            PlayerPrefs.SetString("SPile1Card8IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card9HR"))
        {
            PlayerPrefs.SetString("SPile1Card9HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card9HS"))
        {
            PlayerPrefs.SetString("SPile1Card9HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card9IV"))
        {
            PlayerPrefs.SetString("SPile1Card9IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card10HR"))
        {
            PlayerPrefs.SetString("SPile1Card10HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card10HS"))
        {
            PlayerPrefs.SetString("SPile1Card10HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card10IV"))
        {
            PlayerPrefs.SetString("SPile1Card10IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card11HR"))
        {
            PlayerPrefs.SetString("SPile1Card11HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card11HS"))
        {
            PlayerPrefs.SetString("SPile1Card11HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card11IV"))
        {
            PlayerPrefs.SetString("SPile1Card11IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card12HR"))
        {
            PlayerPrefs.SetString("SPile1Card12HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card12HS"))
        {
            PlayerPrefs.SetString("SPile1Card12HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card12IV"))
        {
            PlayerPrefs.SetString("SPile1Card12IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card13HR"))
        {
            PlayerPrefs.SetString("SPile1Card13HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card13HS"))
        {
            PlayerPrefs.SetString("SPile1Card13HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile1Card13IV"))
        {
            // SPile1Card13IV is suit key 78.
            PlayerPrefs.SetString("SPile1Card13IV", "null");
        }
    }
    /// <summary>
    /// Suit pile 2's 39 keys bring the suit total to 117.
    /// </summary>
    private void autosave_init_SuitPile2()
    {
        // SPile2Card1HR starts the third suit key set.
        if (!PlayerPrefs.HasKey("SPile2Card1HR"))
        {
            PlayerPrefs.SetString("SPile2Card1HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card1HS"))
        {
            PlayerPrefs.SetString("SPile2Card1HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card1IV"))
        {
            PlayerPrefs.SetString("SPile2Card1IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card2HR"))
        {
            PlayerPrefs.SetString("SPile2Card2HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card2HS"))
        {
            PlayerPrefs.SetString("SPile2Card2HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card2IV"))
        {
            PlayerPrefs.SetString("SPile2Card2IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card3HR"))
        {
            PlayerPrefs.SetString("SPile2Card3HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card3HS"))
        {
            PlayerPrefs.SetString("SPile2Card3HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card3IV"))
        {
            PlayerPrefs.SetString("SPile2Card3IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card4HR"))
        {
            PlayerPrefs.SetString("SPile2Card4HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card4HS"))
        {
            PlayerPrefs.SetString("SPile2Card4HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card4IV"))
        {
            PlayerPrefs.SetString("SPile2Card4IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card5HR"))
        {
            PlayerPrefs.SetString("SPile2Card5HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card5HS"))
        {
            PlayerPrefs.SetString("SPile2Card5HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card5IV"))
        {
            PlayerPrefs.SetString("SPile2Card5IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card6HR"))
        {
            PlayerPrefs.SetString("SPile2Card6HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card6HS"))
        {
            PlayerPrefs.SetString("SPile2Card6HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card6IV"))
        {
            PlayerPrefs.SetString("SPile2Card6IV", "null");
        }
        // Slot 7 of suit pile 2 holds SPile2Card7HR, SPile2Card7HS and SPile2Card7IV.
        if (!PlayerPrefs.HasKey("SPile2Card7HR"))
        {
            PlayerPrefs.SetString("SPile2Card7HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card7HS"))
        {
            PlayerPrefs.SetString("SPile2Card7HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card7IV"))
        {
            PlayerPrefs.SetString("SPile2Card7IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card8HR"))
        {
            PlayerPrefs.SetString("SPile2Card8HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card8HS"))
        {
            PlayerPrefs.SetString("SPile2Card8HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card8IV"))
        {
            PlayerPrefs.SetString("SPile2Card8IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card9HR"))
        {
            PlayerPrefs.SetString("SPile2Card9HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card9HS"))
        {
            PlayerPrefs.SetString("SPile2Card9HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card9IV"))
        {
            PlayerPrefs.SetString("SPile2Card9IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card10HR"))
        {
            PlayerPrefs.SetString("SPile2Card10HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card10HS"))
        {
            PlayerPrefs.SetString("SPile2Card10HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card10IV"))
        {
            PlayerPrefs.SetString("SPile2Card10IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card11HR"))
        {
            PlayerPrefs.SetString("SPile2Card11HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card11HS"))
        {
            PlayerPrefs.SetString("SPile2Card11HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card11IV"))
        {
            PlayerPrefs.SetString("SPile2Card11IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card12HR"))
        {
            PlayerPrefs.SetString("SPile2Card12HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card12HS"))
        {
            PlayerPrefs.SetString("SPile2Card12HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card12IV"))
        {
            PlayerPrefs.SetString("SPile2Card12IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card13HR"))
        {
            PlayerPrefs.SetString("SPile2Card13HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card13HS"))
        {
            PlayerPrefs.SetString("SPile2Card13HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile2Card13IV"))
        {
            // SPile2Card13IV is suit key 117.
            PlayerPrefs.SetString("SPile2Card13IV", "null");
        }
    }
    /// <summary>
    /// Suit pile 3 is the last suit helper; after it, 52 suit slots and 156 suit keys exist.
    /// </summary>
    private void autosave_init_SuitPile3()
    {
        // In SPile3Card1HR the digit 3 is the top of the n < 4 range used for the suit counters.
        if (!PlayerPrefs.HasKey("SPile3Card1HR"))
        {
            PlayerPrefs.SetString("SPile3Card1HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card1HS"))
        {
            PlayerPrefs.SetString("SPile3Card1HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card1IV"))
        {
            PlayerPrefs.SetString("SPile3Card1IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card2HR"))
        {
            PlayerPrefs.SetString("SPile3Card2HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card2HS"))
        {
            PlayerPrefs.SetString("SPile3Card2HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card2IV"))
        {
            PlayerPrefs.SetString("SPile3Card2IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card3HR"))
        {
            PlayerPrefs.SetString("SPile3Card3HR", "null");
        }
        // Slot 3 of suit pile 3, check 8: SPile3Card3HS.
        if (!PlayerPrefs.HasKey("SPile3Card3HS")) {
            PlayerPrefs.SetString("SPile3Card3HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card3IV"))
        {
            PlayerPrefs.SetString("SPile3Card3IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card4HR"))
        {
            PlayerPrefs.SetString("SPile3Card4HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card4HS"))
        {
            PlayerPrefs.SetString("SPile3Card4HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card4IV"))
        {
            PlayerPrefs.SetString("SPile3Card4IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card5HR"))
        {
            PlayerPrefs.SetString("SPile3Card5HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card5HS"))
        {
            PlayerPrefs.SetString("SPile3Card5HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card5IV"))
        {
            PlayerPrefs.SetString("SPile3Card5IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card6HR"))
        {
            PlayerPrefs.SetString("SPile3Card6HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card6HS"))
        {
            PlayerPrefs.SetString("SPile3Card6HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card6IV"))
        {
            PlayerPrefs.SetString("SPile3Card6IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card7HR"))
        {
            PlayerPrefs.SetString("SPile3Card7HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card7HS"))
        {
            PlayerPrefs.SetString("SPile3Card7HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card7IV"))
        {
            PlayerPrefs.SetString("SPile3Card7IV", "null");
        }
        // Slot 8 of suit pile 3; counting this one, six slots and 18 guards remain.
        if (!PlayerPrefs.HasKey("SPile3Card8HR"))
        {
            PlayerPrefs.SetString("SPile3Card8HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card8HS"))
        {
            PlayerPrefs.SetString("SPile3Card8HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card8IV"))
        {
            PlayerPrefs.SetString("SPile3Card8IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card9HR"))
        {
            PlayerPrefs.SetString("SPile3Card9HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card9HS"))
        {
            PlayerPrefs.SetString("SPile3Card9HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card9IV"))
        {
            PlayerPrefs.SetString("SPile3Card9IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card10HR"))
        {
            PlayerPrefs.SetString("SPile3Card10HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card10HS"))
        {
            PlayerPrefs.SetString("SPile3Card10HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card10IV"))
        {
            PlayerPrefs.SetString("SPile3Card10IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card11HR"))
        {
            PlayerPrefs.SetString("SPile3Card11HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card11HS"))
        {
            PlayerPrefs.SetString("SPile3Card11HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card11IV"))
        {
            PlayerPrefs.SetString("SPile3Card11IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card12HR"))
        {
            PlayerPrefs.SetString("SPile3Card12HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card12HS"))
        {
            PlayerPrefs.SetString("SPile3Card12HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card12IV"))
        {
            PlayerPrefs.SetString("SPile3Card12IV", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card13HR"))
        {
            PlayerPrefs.SetString("SPile3Card13HR", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card13HS"))
        {
            PlayerPrefs.SetString("SPile3Card13HS", "null");
        }
        if (!PlayerPrefs.HasKey("SPile3Card13IV"))
        {
            // SPile3Card13IV closes the suit group at 156 keys: 4 piles × 13 slots × 3 suffixes.
            PlayerPrefs.SetString("SPile3Card13IV", "null");
        }
    }

    //Waste Pile indivual init function
    private void autosave_init_WastePile()
    {
        // The waste pile exists once, so its names carry no pile digit: WPileCard{slot}{suffix},
        // with slots 1 to 24 instead of 13.
        if (!PlayerPrefs.HasKey("WPileCard1HR"))
        {
            // Waste slots default to the text "null", like all other slot keys.
            PlayerPrefs.SetString("WPileCard1HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard1HS"))
        {
            PlayerPrefs.SetString("WPileCard1HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard1IV"))
        {
            PlayerPrefs.SetString("WPileCard1IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard2HR"))
        {
            PlayerPrefs.SetString("WPileCard2HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard2HS"))
        {
            PlayerPrefs.SetString("WPileCard2HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard2IV"))
        {
            PlayerPrefs.SetString("WPileCard2IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard3HR"))
        {
            PlayerPrefs.SetString("WPileCard3HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard3HS"))
        {
            PlayerPrefs.SetString("WPileCard3HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard3IV"))
        {
            PlayerPrefs.SetString("WPileCard3IV", "null");
        }
        // Slot 4 of the waste pile; the three-per-slot rule still holds, so slot 4 covers checks
        // 10 to 12.
        if (!PlayerPrefs.HasKey("WPileCard4HR"))
        {
            PlayerPrefs.SetString("WPileCard4HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard4HS"))
        {
            PlayerPrefs.SetString("WPileCard4HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard4IV"))
        {
            PlayerPrefs.SetString("WPileCard4IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard5HR"))
        {
            PlayerPrefs.SetString("WPileCard5HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard5HS"))
        {
            PlayerPrefs.SetString("WPileCard5HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard5IV"))
        {
            PlayerPrefs.SetString("WPileCard5IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard6HR"))
        {
            PlayerPrefs.SetString("WPileCard6HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard6HS"))
        {
            PlayerPrefs.SetString("WPileCard6HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard6IV"))
        {
            PlayerPrefs.SetString("WPileCard6IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard7HR"))
        {
            PlayerPrefs.SetString("WPileCard7HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard7HS"))
        {
            PlayerPrefs.SetString("WPileCard7HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard7IV"))
        {
            PlayerPrefs.SetString("WPileCard7IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard8HR"))
        {
            PlayerPrefs.SetString("WPileCard8HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard8HS"))
        {
            PlayerPrefs.SetString("WPileCard8HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard8IV"))
        {
            PlayerPrefs.SetString("WPileCard8IV", "null");
        }
        // Slot 9 is the last single-digit waste slot; WPileCard9HR has 12 characters, since no
        // pile digit appears.
        if (!PlayerPrefs.HasKey("WPileCard9HR"))
        {
            PlayerPrefs.SetString("WPileCard9HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard9HS"))
        {
            PlayerPrefs.SetString("WPileCard9HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard9IV"))
        {
            PlayerPrefs.SetString("WPileCard9IV", "null");
        }
        // Slot 10 of the waste pile starts at check 28, from 3 × 9 + 1.
        if (!PlayerPrefs.HasKey("WPileCard10HR"))
        {
            PlayerPrefs.SetString("WPileCard10HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard10HS"))
        {
            PlayerPrefs.SetString("WPileCard10HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard10IV"))
        {
            PlayerPrefs.SetString("WPileCard10IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard11HR"))
        {
            PlayerPrefs.SetString("WPileCard11HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard11HS"))
        {
            PlayerPrefs.SetString("WPileCard11HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard11IV"))
        {
            PlayerPrefs.SetString("WPileCard11IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard12HR"))
        {
            PlayerPrefs.SetString("WPileCard12HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard12HS"))
        {
            PlayerPrefs.SetString("WPileCard12HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard12IV"))
        {
            PlayerPrefs.SetString("WPileCard12IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard13HR"))
        {
            PlayerPrefs.SetString("WPileCard13HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard13HS"))
        {
            PlayerPrefs.SetString("WPileCard13HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard13IV"))
        {
            PlayerPrefs.SetString("WPileCard13IV", "null");
        }
        // Slot 14 is the first beyond the 13 given to tableau and suit piles; the waste pile goes
        // on to slot 24.
        if (!PlayerPrefs.HasKey("WPileCard14HR"))
        {
            PlayerPrefs.SetString("WPileCard14HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard14HS"))
        {
            PlayerPrefs.SetString("WPileCard14HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard14IV"))
        {
            PlayerPrefs.SetString("WPileCard14IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard15HR"))
        {
            PlayerPrefs.SetString("WPileCard15HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard15HS"))
        {
            PlayerPrefs.SetString("WPileCard15HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard15IV"))
        {
            PlayerPrefs.SetString("WPileCard15IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard16HR"))
        {
            PlayerPrefs.SetString("WPileCard16HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard16HS"))
        {
            PlayerPrefs.SetString("WPileCard16HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard16IV"))
        {
            PlayerPrefs.SetString("WPileCard16IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard17HR"))
        {
            PlayerPrefs.SetString("WPileCard17HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard17HS"))
        {
            PlayerPrefs.SetString("WPileCard17HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard17IV"))
        {
            PlayerPrefs.SetString("WPileCard17IV", "null");
        }
        // Slot 18 begins at check 52, from 3 × 17 + 1.
        if (!PlayerPrefs.HasKey("WPileCard18HR"))
        {
            PlayerPrefs.SetString("WPileCard18HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard18HS"))
        {
            PlayerPrefs.SetString("WPileCard18HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard18IV"))
        {
            PlayerPrefs.SetString("WPileCard18IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard19HR"))
        {
            PlayerPrefs.SetString("WPileCard19HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard19HS"))
        {
            PlayerPrefs.SetString("WPileCard19HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard19IV"))
        {
            PlayerPrefs.SetString("WPileCard19IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard20HR"))
        {
            PlayerPrefs.SetString("WPileCard20HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard20HS"))
        {
            PlayerPrefs.SetString("WPileCard20HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard20IV"))
        {
            PlayerPrefs.SetString("WPileCard20IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard21HR"))
        {
            PlayerPrefs.SetString("WPileCard21HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard21HS"))
        {
            PlayerPrefs.SetString("WPileCard21HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard21IV"))
        {
            PlayerPrefs.SetString("WPileCard21IV", "null");
        }
        // Slot 22; two slots remain after it.
        if (!PlayerPrefs.HasKey("WPileCard22HR"))
        {
            PlayerPrefs.SetString("WPileCard22HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard22HS"))
        {
            PlayerPrefs.SetString("WPileCard22HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard22IV"))
        {
            PlayerPrefs.SetString("WPileCard22IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard23HR"))
        {
            PlayerPrefs.SetString("WPileCard23HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard23HS"))
        {
            PlayerPrefs.SetString("WPileCard23HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard23IV"))
        {
            PlayerPrefs.SetString("WPileCard23IV", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard24HR"))
        {
            PlayerPrefs.SetString("WPileCard24HR", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard24HS"))
        {
            PlayerPrefs.SetString("WPileCard24HS", "null");
        }
        if (!PlayerPrefs.HasKey("WPileCard24IV"))
        {
            // WPileCard24IV is the 72nd and last waste key, 24 slots × 3; a WPileLength above 24
            // would point at unseeded names.
            PlayerPrefs.SetString("WPileCard24IV", "null");
        }
    }

    //Deck Pile indivual init function
    private void autosave_init_DeckPile()
    {
        // The deck pile mirrors the waste layout, DPileCard{slot}{suffix} with slots 1 to 24 and
        // no pile digit, and adds 72 keys.
        if (!PlayerPrefs.HasKey("DPileCard1HR"))
        {
            // DPileCard1HR cannot clash with the counter DPileLength, since Card and Length differ
            // right after the shared prefix.
            PlayerPrefs.SetString("DPileCard1HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard1HS"))
        {
            PlayerPrefs.SetString("DPileCard1HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard1IV"))
        {
            PlayerPrefs.SetString("DPileCard1IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard2HR"))
        {
            PlayerPrefs.SetString("DPileCard2HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard2HS"))
        {
            PlayerPrefs.SetString("DPileCard2HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard2IV"))
        {
            PlayerPrefs.SetString("DPileCard2IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard3HR"))
        {
            PlayerPrefs.SetString("DPileCard3HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard3HS"))
        {
            PlayerPrefs.SetString("DPileCard3HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard3IV"))
        {
            PlayerPrefs.SetString("DPileCard3IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard4HR"))
        {
            PlayerPrefs.SetString("DPileCard4HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard4HS"))
        {
            PlayerPrefs.SetString("DPileCard4HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard4IV"))
        {
            PlayerPrefs.SetString("DPileCard4IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard5HR"))
        {
            PlayerPrefs.SetString("DPileCard5HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard5HS"))
        {
            PlayerPrefs.SetString("DPileCard5HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard5IV"))
        {
            PlayerPrefs.SetString("DPileCard5IV", "null");
        }
        // Slot 6 of the deck begins at check 16.
        if (!PlayerPrefs.HasKey("DPileCard6HR"))
        {
            PlayerPrefs.SetString("DPileCard6HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard6HS"))
        {
            PlayerPrefs.SetString("DPileCard6HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard6IV"))
        {
            PlayerPrefs.SetString("DPileCard6IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard7HR"))
        {
            PlayerPrefs.SetString("DPileCard7HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard7HS"))
        {
            PlayerPrefs.SetString("DPileCard7HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard7IV"))
        {
            PlayerPrefs.SetString("DPileCard7IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard8HR"))
        {
            PlayerPrefs.SetString("DPileCard8HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard8HS"))
        {
            PlayerPrefs.SetString("DPileCard8HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard8IV"))
        {
            PlayerPrefs.SetString("DPileCard8IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard9HR"))
        {
            PlayerPrefs.SetString("DPileCard9HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard9HS"))
        {
            PlayerPrefs.SetString("DPileCard9HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard9IV"))
        {
            PlayerPrefs.SetString("DPileCard9IV", "null");
        }
        // Slot 10 is the first two-digit deck slot: DPileCard10HR has 13 characters against 12 for
        // DPileCard9HR.
        if (!PlayerPrefs.HasKey("DPileCard10HR"))
        {
            PlayerPrefs.SetString("DPileCard10HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard10HS"))
        {
            PlayerPrefs.SetString("DPileCard10HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard10IV"))
        {
            PlayerPrefs.SetString("DPileCard10IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard11HR"))
        {
            PlayerPrefs.SetString("DPileCard11HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard11HS"))
        {
            PlayerPrefs.SetString("DPileCard11HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard11IV"))
        {
            PlayerPrefs.SetString("DPileCard11IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard12HR"))
        {
            PlayerPrefs.SetString("DPileCard12HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard12HS"))
        {
            PlayerPrefs.SetString("DPileCard12HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard12IV"))
        {
            PlayerPrefs.SetString("DPileCard12IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard13HR"))
        {
            PlayerPrefs.SetString("DPileCard13HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard13HS"))
        {
            PlayerPrefs.SetString("DPileCard13HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard13IV"))
        {
            PlayerPrefs.SetString("DPileCard13IV", "null");
        }
        // Slot 14 is the first deck slot past 13; the deck and waste piles are the only groups
        // with slots 14 to 24.
        if (!PlayerPrefs.HasKey("DPileCard14HR"))
        {
            PlayerPrefs.SetString("DPileCard14HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard14HS"))
        {
            PlayerPrefs.SetString("DPileCard14HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard14IV"))
        {
            PlayerPrefs.SetString("DPileCard14IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard15HR"))
        {
            PlayerPrefs.SetString("DPileCard15HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard15HS"))
        {
            PlayerPrefs.SetString("DPileCard15HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard15IV"))
        {
            PlayerPrefs.SetString("DPileCard15IV", "null");
        }
        // Slot 16 of the deck begins at check 46, from 3 × 15 + 1.
        if (!PlayerPrefs.HasKey("DPileCard16HR"))
        {
            PlayerPrefs.SetString("DPileCard16HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard16HS"))
        {
            PlayerPrefs.SetString("DPileCard16HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard16IV"))
        {
            PlayerPrefs.SetString("DPileCard16IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard17HR"))
        {
            PlayerPrefs.SetString("DPileCard17HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard17HS"))
        {
            PlayerPrefs.SetString("DPileCard17HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard17IV"))
        {
            PlayerPrefs.SetString("DPileCard17IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard18HR"))
        {
            PlayerPrefs.SetString("DPileCard18HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard18HS"))
        {
            PlayerPrefs.SetString("DPileCard18HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard18IV"))
        {
            PlayerPrefs.SetString("DPileCard18IV", "null");
        }
        // Slot 19 begins at check 55, from 3 × 18 + 1.
        if (!PlayerPrefs.HasKey("DPileCard19HR"))
        {
            PlayerPrefs.SetString("DPileCard19HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard19HS"))
        {
            PlayerPrefs.SetString("DPileCard19HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard19IV"))
        {
            PlayerPrefs.SetString("DPileCard19IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard20HR"))
        {
            PlayerPrefs.SetString("DPileCard20HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard20HS"))
        {
            PlayerPrefs.SetString("DPileCard20HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard20IV"))
        {
            PlayerPrefs.SetString("DPileCard20IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard21HR"))
        {
            PlayerPrefs.SetString("DPileCard21HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard21HS"))
        {
            PlayerPrefs.SetString("DPileCard21HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard21IV"))
        {
            PlayerPrefs.SetString("DPileCard21IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard22HR"))
        {
            PlayerPrefs.SetString("DPileCard22HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard22HS"))
        {
            PlayerPrefs.SetString("DPileCard22HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard22IV"))
        {
            PlayerPrefs.SetString("DPileCard22IV", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard23HR"))
        {
            PlayerPrefs.SetString("DPileCard23HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard23HS"))
        {
            PlayerPrefs.SetString("DPileCard23HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard23IV"))
        {
            PlayerPrefs.SetString("DPileCard23IV", "null");
        }
        // Slot 24 is the top deck slot and covers checks 70 to 72.
        if (!PlayerPrefs.HasKey("DPileCard24HR"))
        {
            PlayerPrefs.SetString("DPileCard24HR", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard24HS"))
        {
            PlayerPrefs.SetString("DPileCard24HS", "null");
        }
        if (!PlayerPrefs.HasKey("DPileCard24IV"))
        {
            // DPileCard24IV ends the deck group. Across Start the groups sum to 3 + 13 + 273 + 156
            // + 72 + 72 + 1205 = 1794 keys, each guarded by HasKey on every launch.
            PlayerPrefs.SetString("DPileCard24IV", "null");
        }
    }
}
