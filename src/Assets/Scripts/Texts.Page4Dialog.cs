/*
 * Plays out the answer the player picked in one of the page-4 dialogs, as a single coroutine.
 * Page4Dialog tests dialog.dialogId against six ids in a nested if/else chain, awaits
 * dialog.DestroyAnswers, then switches on answerId to run a fixed sequence of spoken lines, scene
 * transits, fades, sound effects and cutscenes. Every nested step is awaited with yield return
 * StartCoroutine, so the steps run strictly one after another. Branches read and write named
 * values through c.GetValue and c.SetValue, and each one ends by starting a follow-up dialog,
 * quitting the dialog, or moving to another page and scene. An id that matches none of the six
 * does nothing.
 */
using UnityEngine;
using System.Collections;

public partial class Texts : MonoBehaviour
{
                /// <summary>
                /// Must be started through StartCoroutine, because calling an IEnumerator method
                /// directly only builds the iterator and runs none of its body. The answerId values
                /// handled depend on the dialog: Sarah_Bathroom takes 0, 2, 3 and 4;
                /// Sarah_WantsToGo takes 0, 1 and 2; Sarah_BenFetchesDanny takes 1 and 2;
                /// Hotspot_43_Bathroom takes 3 and 4; FrontCarKeys takes 0 to 4; Home_Phone takes
                /// 0, 2, 3 and 4. Any other answerId matches no case. In that case the coroutine
                /// ends after the setup steps that come before its switch.
                /// </summary>
                public IEnumerator Page4Dialog(int answerId)
                {
                                // Only the first id in the chain that matches is handled, since
                                // every later test sits in the else part of the one before. Each
                                // test is a plain string comparison, so the id must match exactly,
                                // case included.
                                if (dialog.dialogId == "Sarah_Bathroom")
                                {
                                                // Awaited before anything else, so it finishes
                                                // before the first line is spoken or any scene
                                                // changes. The other five dialog branches start the
                                                // same way.
                                                yield return StartCoroutine(dialog.DestroyAnswers());

                                                // Runs for every answerId, including ones with no
                                                // case below, such as 1. It happens before the
                                                // switch, while Scene42 has not yet been
                                                // deactivated. GameObject.Find returns only active
                                                // objects, so looking up Scene42 after
                                                // DeactivateScene would give null.
                                                c.SetDynamicObject(GameObject.Find("Scene42"), "Char_Ben_42_Invisible");

                                                // Cases 0, 3 and 4 each pick between two versions
                                                // using a stored value, move to Scene41 and then
                                                // hand on to another dialog. Case 2 leaves for
                                                // Scene43 instead.
                                                switch (answerId)
                                                {
                                                                case 0:
                                                                                // dialogSarahTravel chooses which conversation runs.
                                                                                // Worked example: the first time the value is 0, so
                                                                                // this short branch runs and stores 1. The next time
                                                                                // 1 is not below 1, so the long branch runs and
                                                                                // stores 2. After that, 2 keeps choosing the long
                                                                                // branch.
                                                                                if (c.GetValue("dialogSarahTravel") < 1)
                                                                                {
                                                                                                // The sound is stopped before Ben's first line. In
                                                                                                // all four talking branches of this dialog, StopSFX
                                                                                                // comes before the opening lines and PlaySFX(61)
                                                                                                // comes right after them, just before the move to
                                                                                                // Scene41.
                                                                                                sound.StopSFX();

                                                                                                // Each line is awaited in turn, so the next one
                                                                                                // starts only after the previous Says coroutine has
                                                                                                // finished. The first argument is the text key
                                                                                                // followed by its text, the second is the speaker,
                                                                                                // and the third is an extra note that is empty here.
                                                                                                yield return StartCoroutine(c.Says("#texts0_32665 Sarah, es ist gerade was ganz Eigenartiges in Gange.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.Says("#texts0_32670 Ich weiß nicht, wie ich es erklären soll.", "Ben", ""));
                                                                                                sound.PlaySFX(61);

                                                                                                // HouseTVOn is set to 0 before the transit here, as
                                                                                                // in both branches of case 4. Case 3 sets it only
                                                                                                // after both of its branches, just before the
                                                                                                // car-key check.
                                                                                                c.SetValue("HouseTVOn", 0);

                                                                                                // The transit is awaited so that Scene41 is reached
                                                                                                // before the lookups below. Every later
                                                                                                // GameObject.Find("Scene41") depends on that scene
                                                                                                // being active, because Find skips inactive objects.
                                                                                                yield return StartCoroutine(c.Transit(GameObject.Find("Scene41")));

                                                                                                // Places Ben in Scene41 using index 0. Index 0 is
                                                                                                // also used after the fades in the Sarah_WantsToGo
                                                                                                // and Sarah_BenFetchesDanny branches.
                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 0);

                                                                                                // Scene42 is deactivated only after Scene41 has been
                                                                                                // entered. The half-second wait follows, and Sarah's
                                                                                                // idle object is set after it. In the houseDiaryRead
                                                                                                // else branch of case 3 the wait comes before this
                                                                                                // call instead.
                                                                                                c.DeactivateScene("Scene42");
                                                                                                yield return new WaitForSeconds(0.5f);

                                                                                                // Sarah's Scene41 idle object is the one that the
                                                                                                // Sarah_WantsToGo answers 0 and 1, and
                                                                                                // Sarah_BenFetchesDanny answer 1, later pass false
                                                                                                // to SetDynamicObject.
                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle");

                                                                                                yield return StartCoroutine(c.Says("#texts0_32725 Ben, du weißt, ich hab jetzt keine Zeit. Können wir nicht heute Abend darüber reden?", "Sarah", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_32730 Genau darum geht es ja.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_32735 Der heutige Abend wird nicht so sein, wie du ihn dir jetzt vorstellst...", "Ben", ""));
                                                                                                yield return StartCoroutine(c.Says("#texts0_32740 Wieso? Willst du das Crows- Spiel doch nicht sehen?", "Sarah", ""));
                                                                                                // ThinksLeft is used for an inner thought that is
                                                                                                // not spoken to Sarah. The spoken reply on the next
                                                                                                // line follows it, so the two are shown in that
                                                                                                // order.
                                                                                                yield return StartCoroutine(c.ThinksLeft("#texts0_32745 Verdammt, das Ganze ist zu verrückt, das glaubt sie mir sowieso nicht.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_32750 Hm, doch, schon ok.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.Says("#texts0_32755 Na schön, ich bin dann weg. Bis heut Abend!", "Sarah", ""));
                                                                                                // The car-key cutscene is awaited only when the item
                                                                                                // is held. Without Carkeys, the code goes straight
                                                                                                // on to store the value and open the next dialog.
                                                                                                if (c.HasItem("Carkeys"))
                                                                                                {
                                                                                                                yield return StartCoroutine(StartCutscene("HouseSarahCarkeys"));
                                                                                                }

                                                                                                // Stored only after every line and the optional
                                                                                                // cutscene have finished. If the coroutine is
                                                                                                // stopped earlier, the value stays at 0 and the
                                                                                                // short branch runs again on the next pick.
                                                                                                c.SetValue("dialogSarahTravel", 1);
                                                                                                // Not awaited. The new dialog's coroutine runs on
                                                                                                // its own while this one reaches break and ends. Its
                                                                                                // answers come back into this method under the
                                                                                                // Sarah_WantsToGo id.
                                                                                                StartCoroutine(StartDialog("Sarah_WantsToGo"));
                                                                                }
                                                                                else
                                                                                {
                                                                                                // The long branch, reached when dialogSarahTravel is
                                                                                                // 1 or more. Its setup matches the short branch:
                                                                                                // stop the sound, say the opening lines, play sound
                                                                                                // 61, set HouseTVOn to 0, transit, place Ben, and
                                                                                                // then deactivate Scene42 and wait before Sarah
                                                                                                // appears.
                                                                                                sound.StopSFX();

                                                                                                yield return StartCoroutine(c.Says("#texts0_32785 Sarah, ich muss mit dir reden... Es ist verdammt wichtig.", "Ben", ""));
                                                                                                sound.PlaySFX(61);

                                                                                                c.SetValue("HouseTVOn", 0);

                                                                                                yield return StartCoroutine(c.Transit(GameObject.Find("Scene41")));

                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 0);

                                                                                                c.DeactivateScene("Scene42");
                                                                                                yield return new WaitForSeconds(0.5f);

                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle");

                                                                                                // From here on the lines alternate between the two
                                                                                                // speakers, and most of Sarah's lines carry a mood
                                                                                                // note as the third argument, such as "worried" or
                                                                                                // "angry". Ben's lines keep it empty.
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_32825 Was ist denn los?", "Sarah", "worried"));
                                                                                                yield return StartCoroutine(c.Says("#texts0_32830 Kann sein, dass sich das, was ich dir jetzt sage, verrückt anhört, aber glaub mir, es ist deswegen nicht weniger wahr.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_32835 Das hört sich nicht gut an.", "Sarah", "worried"));
                                                                                                yield return StartCoroutine(c.Says("#texts0_32840 In wenigen Minuten wird es einen Unfall geben, bei dem eine Menge Menschen sterben, eine Massenkarambolage auf der Kingston Road.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_32845 Aber wieso... Woher willst du das wissen?", "Sarah", ""));
                                                                                                yield return StartCoroutine(c.Says("#texts0_32850 Ich weiß selbst nicht wieso, aber aus irgendeinem Grund konnte ich aus einer Zeit, die erst in drei Tagen existieren wird, in die Vergangenheit zurück reisen.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_32855 Was?", "Sarah", "confused, bit angry"));
                                                                                                yield return StartCoroutine(c.Says("#texts0_32860 Aus einer Zeit in drei Tagen, in der es dich nicht mehr gibt, Sarah.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.Says("#texts0_32865 Denn du bist bei diesem Unfall auf der Kingston Road ums Leben gekommen.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_32870 Ben, was erzählst du da?", "Sarah", "angry"));
                                                                                                yield return StartCoroutine(c.Says("#texts0_32875 Du wirst auf keinen Fall in das Auto steigen, hörst du?", "Ben", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_32880 Hör bitte auf damit.", "Sarah", "angry"));
                                                                                                yield return StartCoroutine(c.Says("#texts0_32885 Ich liebe dich, Sarah, ich will nicht, dass dir etwas passiert!", "Ben", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_32890 Ich bitte dich, hör auf! Du machst mir ja Angst!", "Sarah", "angry, worried about Ben"));
                                                                                                yield return StartCoroutine(c.Says("#texts0_32895 Aber es ist wahr!", "Ben", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_32900 Deine verdammten Racing-Games!", "Sarah", "very angry"));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_32905 Die Spielekonsole kommt weg - ich schwöre, ich schmeiß sie an die Wand!", "Sarah", "angry"));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_32910 Ich gehe jetzt, Ben. Bis heute Abend.", "Sarah", "angry"));
                                                                                                // Stored as 2 after the whole exchange. Any later
                                                                                                // pick of answer 0 in this dialog has a value of at
                                                                                                // least 1, so it lands in this branch again.
                                                                                                c.SetValue("dialogSarahTravel", 2);
                                                                                                // Hands on to the same follow-up dialog as the short
                                                                                                // branch, again without awaiting it. Unlike the
                                                                                                // short branch, this path does not check for Carkeys
                                                                                                // before handing on.
                                                                                                StartCoroutine(StartDialog("Sarah_WantsToGo"));
                                                                                }
                                                                                break;
                                                                case 3:
                                                                                // houseDiaryRead picks the version. Below 1 (for
                                                                                // example 0), Sarah leaves through the door and the
                                                                                // value is not changed. At 1 or more, the
                                                                                // phone-message exchange runs and stores 2. With 1
                                                                                // the value becomes 2, and with 2 it is written as 2
                                                                                // again.
                                                                                if (c.GetValue("houseDiaryRead") < 1)
                                                                                {
                                                                                                sound.StopSFX();

                                                                                                yield return StartCoroutine(c.Says("#texts0_32950 Du solltest losfahren, Danny wartet sicher schon auf dich.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_32955 Danny weiß noch gar nicht, dass ich komme.", "Sarah", ""));
                                                                                                sound.PlaySFX(61);

                                                                                                // This branch does not touch HouseTVOn before the
                                                                                                // transit. Both branches of case 3 share the single
                                                                                                // HouseTVOn write after the if/else.
                                                                                                yield return StartCoroutine(c.Transit(GameObject.Find("Scene41")));

                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 0);

                                                                                                c.DeactivateScene("Scene42");
                                                                                                yield return new WaitForSeconds(0.5f);

                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle");

                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_32990 Aber du hast recht, ich fahre jetzt los.", "Sarah", ""));

                                                                                                // The idle object is passed false first and the door
                                                                                                // object is set right after it, so the two Sarah
                                                                                                // objects are switched in that order within the same
                                                                                                // frame.
                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle", false);
                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Door");
                                                                                }
                                                                                else
                                                                                {
                                                                                                sound.StopSFX();

                                                                                                // The else branch, reached once houseDiaryRead has
                                                                                                // reached 1 somewhere else. It runs the same setup
                                                                                                // as the other talking branches, but with different
                                                                                                // opening lines.
                                                                                                yield return StartCoroutine(c.Says("#texts0_33020 Ach übrigens hat vorhin ein Typ angerufen, Bill Pigman oder so ähnlich.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.Says("#texts0_33025 Er meinte, dass er heute erst gegen fünf kommen kann.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_33030 Billy Higman? Wirklich? Wunderbar!", "Sarah", ""));
                                                                                                sound.PlaySFX(61);

                                                                                                yield return StartCoroutine(c.Transit(GameObject.Find("Scene41")));

                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 0);

                                                                                                // Here the half-second wait comes before Scene42 is
                                                                                                // deactivated. In the other talking branches of this
                                                                                                // dialog, Scene42 is deactivated first and the wait
                                                                                                // follows.
                                                                                                yield return new WaitForSeconds(0.5f);
                                                                                                c.DeactivateScene("Scene42");

                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle");

                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_33065 Dann kann ich ja vorher noch mit Danny einkaufen gehen. Er braucht neue Turnschuhe.", "Sarah", ""));
                                                                                                yield return StartCoroutine(c.Thinks("#texts0_33070 Verdammt.", "Ben", ""));

                                                                                                // Stored as 2 only on this path. The door path above
                                                                                                // leaves houseDiaryRead unchanged.
                                                                                                c.SetValue("houseDiaryRead", 2);
                                                                                }

                                                                                // Runs after either branch of case 3, so HouseTVOn
                                                                                // is 0 before the car-key check and the hand-off,
                                                                                // whichever version played.
                                                                                c.SetValue("HouseTVOn", 0);

                                                                                // The same car-key check as in case 0. The cutscene
                                                                                // is awaited before the follow-up dialog starts, so
                                                                                // the two never overlap.
                                                                                if (c.HasItem("Carkeys"))
                                                                                {
                                                                                                yield return StartCoroutine(StartCutscene("HouseSarahCarkeys"));
                                                                                }

                                                                                // Both houseDiaryRead branches, including the one
                                                                                // where Sarah's door object has been set, hand on to
                                                                                // Sarah_WantsToGo without awaiting it.
                                                                                StartCoroutine(StartDialog("Sarah_WantsToGo"));
                                                                                break;
                                                                case 4:
                                                                                // dialogSarahTime picks the version. Below 1 (for
                                                                                // example 0), Ben offers to fetch the child and the
                                                                                // Sarah_BenFetchesDanny dialog opens, with the value
                                                                                // left unchanged. At 1 or more, the other branch
                                                                                // stores 1 and opens Sarah_WantsToGo. Worked
                                                                                // example: with 0 the offer is made every time this
                                                                                // answer is picked, because nothing on this path
                                                                                // raises the value.
                                                                                if (c.GetValue("dialogSarahTime") < 1)
                                                                                {
                                                                                                sound.StopSFX();

                                                                                                yield return StartCoroutine(c.Says("#texts0_33140 Sarah, ich glaube, es ist besser, wenn ich heute Danny abhole.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_33145 Brauchst du nicht.", "Sarah", ""));
                                                                                                sound.PlaySFX(61);

                                                                                                c.SetValue("HouseTVOn", 0);

                                                                                                yield return StartCoroutine(c.Transit(GameObject.Find("Scene41")));

                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 0);

                                                                                                c.DeactivateScene("Scene42");
                                                                                                yield return new WaitForSeconds(0.5f);

                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle");

                                                                                                yield return StartCoroutine(c.Says("#texts0_33185 Nein, ganz ehrlich, fahr du zu deinem Termin, ich hole Danny ab.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_33190 Aber die Schule liegt auf dem Weg.", "Sarah", ""));
                                                                                                yield return StartCoroutine(c.Says("#texts0_33195 Vollkommen egal. Ich hab ihm versprochen, dass wir mal wieder was zusammen machen.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.Says("#texts0_33200 Ein Vater-Sohn-Ding, du weißt schon. Und heute hab ich Zeit!", "Ben", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_33205 Wenn du meinst.", "Sarah", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_33210 Dann beeil dich aber, er steigt sonst in den Bus und ist erst in einer halben Stunde hier.", "Sarah", ""));
                                                                                                // Not awaited, and not preceded by a Carkeys check.
                                                                                                // The next choice is handled by the
                                                                                                // Sarah_BenFetchesDanny branch of this method.
                                                                                                StartCoroutine(StartDialog("Sarah_BenFetchesDanny"));
                                                                                }
                                                                                else
                                                                                {
                                                                                                sound.StopSFX();

                                                                                                // Reached when dialogSarahTime is 1 or more. The
                                                                                                // value stored just below is 1, so an existing value
                                                                                                // of 2 or more is lowered to 1. Either way the next
                                                                                                // pick takes this branch again.
                                                                                                yield return StartCoroutine(c.Says("#texts0_33235 Lass dir Zeit, Sarah. Danny kann auch mit dem Bus fahren.", "Ben", ""));
                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_33240 Die Schule liegt eh auf dem Weg.", "Sarah", ""));
                                                                                                sound.PlaySFX(61);

                                                                                                // Written before the transit, at the same point as
                                                                                                // HouseTVOn, rather than after the conversation as
                                                                                                // in case 0.
                                                                                                c.SetValue("dialogSarahTime", 1);
                                                                                                c.SetValue("HouseTVOn", 0);

                                                                                                yield return StartCoroutine(c.Transit(GameObject.Find("Scene41")));

                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 0);

                                                                                                c.DeactivateScene("Scene42");
                                                                                                yield return new WaitForSeconds(0.5f);

                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle");

                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_33285 Ich fahre jetzt los.", "Sarah", ""));
                                                                                                // The same car-key cutscene check and hand-off as in
                                                                                                // cases 0 and 3, run after Sarah's last line in this
                                                                                                // branch.
                                                                                                if (c.HasItem("Carkeys"))
                                                                                                {
                                                                                                                yield return StartCoroutine(StartCutscene("HouseSarahCarkeys"));
                                                                                                }

                                                                                                StartCoroutine(StartDialog("Sarah_WantsToGo"));
                                                                                }
                                                                                break;
                                                                // The leave option. Ben speaks one line, the dialog
                                                                // is quit, and the view moves to Scene43. Unlike the
                                                                // other cases, there is no sound change, no
                                                                // HouseTVOn write and no DeactivateScene call.
                                                                case 2:
                                                                                yield return StartCoroutine(c.Says("#texts0_33335 Schon gut...", "Ben", ""));
                                                                                // QuitDialog is called before the transit, so the
                                                                                // dialog is closed by the time Scene43 is entered.
                                                                                dialog.QuitDialog();

                                                                                yield return StartCoroutine(c.Transit(GameObject.Find("Scene43")));
                                                                                break;
                                                }
                                }
                                else
                                {
                                                // Answers to the dialog started by Bathroom cases 0,
                                                // 3 and 4. Answers 0 and 1 end in the phone cutscene
                                                // chain, and answer 2 ends in HouseSarahDies.
                                                if (dialog.dialogId == "Sarah_WantsToGo")
                                                {
                                                                // The same first step as every other dialog branch.
                                                                // It is awaited before the first thought line.
                                                                yield return StartCoroutine(dialog.DestroyAnswers());

                                                                switch (answerId)
                                                                {
                                                                                // A long chain: thought and line, extra panel on,
                                                                                // fade to black, state change, scene rearranged,
                                                                                // extra panel off, fade back, then the TelephoneRing
                                                                                // and TelephoneDannyDied cutscenes. It stores
                                                                                // WhyIsSarahSad 2, which no other path stores.
                                                                                case 0:
                                                                                                yield return StartCoroutine(c.Thinks("#texts0_33390 Wer nicht bei Bewusstsein ist, kann auch nicht wegfahren...", "Ben", "to himself"));
                                                                                                yield return StartCoroutine(c.Says("#texts0_33405 Sorry, mein Schatz.", "Ben", "more to himself"));
                                                                                                // Called with true here and with false further down.
                                                                                                // The false call comes after the fade to black and
                                                                                                // before the fade back, so the panel is removed
                                                                                                // between the two fades.
                                                                                                yield return StartCoroutine(c.ExtraPanel("EP_41x", true));
                                                                                                yield return new WaitForSeconds(0.7f);
                                                                                                sound.PlaySFX(69);

                                                                                                // Sarah's idle object is passed false before the
                                                                                                // fade starts. Her couch object is set only after
                                                                                                // the screen has gone to black.
                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle", false);
                                                                                                // FadeToBlack is called with true to go to black and
                                                                                                // with false to come back. This method always uses
                                                                                                // 1.0f going in, and 3.0f coming back after the
                                                                                                // rearrangement.
                                                                                                yield return StartCoroutine(c.FadeToBlack(true, 1.0f));

                                                                                                // Written between the two fades and before
                                                                                                // TelephoneRing. It is stored before the cutscenes
                                                                                                // that follow run.
                                                                                                c.SetValue("WhyIsSarahSad", 2);
                                                                                                yield return new WaitForSeconds(1.0f);

                                                                                                // Ben is reset to index 0 and Sarah moved to her
                                                                                                // couch object while the fade is still black. The
                                                                                                // one-second wait above runs before these changes.
                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 0);

                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Couch");

                                                                                                yield return StartCoroutine(c.ExtraPanel("EP_41x", false));

                                                                                                yield return StartCoroutine(c.FadeToBlack(false, 3.0f));

                                                                                                // Awaited, and it must finish before Ben is set to
                                                                                                // index 4. Every path in this method that reaches
                                                                                                // TelephoneDannyDied first runs TelephoneRing and
                                                                                                // then this same Scene41 setup, or its Scene43
                                                                                                // counterpart.
                                                                                                yield return StartCoroutine(StartCutscene("TelephoneRing"));

                                                                                                // Three steps repeated before each
                                                                                                // TelephoneDannyDied in Scene41: Ben at index 4, the
                                                                                                // phone object passed false, and the
                                                                                                // Char_Perkins_41_Invisible object set with two true
                                                                                                // flags.
                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 4);
                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_Phone", false);
                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Perkins_41_Invisible", true, true);
                                                                                                // On this path QuitDialog comes after TelephoneRing
                                                                                                // and before the last cutscene, whereas answer 2
                                                                                                // quits before its cutscene. Either way the dialog
                                                                                                // is quit before the final awaited cutscene begins.
                                                                                                dialog.QuitDialog();

                                                                                                yield return StartCoroutine(StartCutscene("TelephoneDannyDied"));
                                                                                                break;
                                                                                // Same outcome as answer 0, but without the extra
                                                                                // panel or the sound effect. Ben's index is set to
                                                                                // 10 and a kissing object is used, and WhyIsSarahSad
                                                                                // gets 3. From the Sarah idle call on, this path
                                                                                // matches Sarah_BenFetchesDanny answer 1 step for
                                                                                // step.
                                                                                case 1:
                                                                                                yield return StartCoroutine(c.Thinks("#texts0_33465 Ein Kuss muss sie aufhalten...", "Ben", "to himself"));

                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle", false);

                                                                                                // Index 10 is set, then half a second passes before
                                                                                                // the kissing object is set, so the two changes are
                                                                                                // spread over that wait.
                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 10);

                                                                                                yield return new WaitForSeconds(0.5f);
                                                                                                // Set after the wait and before the fade. Later,
                                                                                                // Ben's index 0 and the couch object replace the
                                                                                                // scene while the fade is black. Nothing in this
                                                                                                // method passes false for
                                                                                                // Char_Sarah_41_InvisibleKissing.
                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_InvisibleKissing");

                                                                                                yield return StartCoroutine(c.FadeToBlack(true, 1.0f));

                                                                                                // 3 marks both kiss paths. The other values are 2
                                                                                                // for the extra-panel path, 1 for the broken car,
                                                                                                // and 0 for driving to the school or for the phone
                                                                                                // calls.
                                                                                                c.SetValue("WhyIsSarahSad", 3);
                                                                                                yield return new WaitForSeconds(1.0f);

                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 0);

                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Couch");

                                                                                                yield return StartCoroutine(c.FadeToBlack(false, 3.0f));

                                                                                                yield return StartCoroutine(StartCutscene("TelephoneRing"));

                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 4);
                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_Phone", false);
                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Perkins_41_Invisible", true, true);
                                                                                                dialog.QuitDialog();

                                                                                                yield return StartCoroutine(StartCutscene("TelephoneDannyDied"));
                                                                                                break;
                                                                                // The only Sarah_WantsToGo answer that skips the
                                                                                // phone chain. The dialog is quit first, then
                                                                                // HouseSarahDies runs and the coroutine ends with
                                                                                // it.
                                                                                case 2:
                                                                                                dialog.QuitDialog();

                                                                                                yield return StartCoroutine(StartCutscene("HouseSarahDies"));
                                                                                                break;
                                                                }
                                                }
                                                else
                                                {
                                                                // Started only by the dialogSarahTime below 1 branch
                                                                // of Bathroom case 4. Only answers 1 and 2 do
                                                                // anything after the answers are removed.
                                                                if (dialog.dialogId == "Sarah_BenFetchesDanny")
                                                                {
                                                                                yield return StartCoroutine(dialog.DestroyAnswers());

                                                                                switch (answerId)
                                                                                {
                                                                                                case 1:
                                                                                                                // After this line the code repeats the kiss chain of
                                                                                                                // Sarah_WantsToGo answer 1 unchanged, including
                                                                                                                // WhyIsSarahSad 3 and the phone cutscenes.
                                                                                                                yield return StartCoroutine(c.Says("#texts0_33570 Erst in einer halben Stunde - das klingt doch gut, findest du nicht?", "Ben", ""));

                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle", false);

                                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 10);

                                                                                                                yield return new WaitForSeconds(0.5f);
                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_InvisibleKissing");

                                                                                                                yield return StartCoroutine(c.FadeToBlack(true, 1.0f));

                                                                                                                c.SetValue("WhyIsSarahSad", 3);
                                                                                                                yield return new WaitForSeconds(1.0f);

                                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 0);

                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Couch");

                                                                                                                yield return StartCoroutine(c.FadeToBlack(false, 3.0f));

                                                                                                                yield return StartCoroutine(StartCutscene("TelephoneRing"));

                                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 4);
                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_Phone", false);
                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Perkins_41_Invisible", true, true);
                                                                                                                // Quit after TelephoneRing and the Scene41 setup,
                                                                                                                // then the final cutscene is awaited, as in the kiss
                                                                                                                // path above.
                                                                                                                dialog.QuitDialog();

                                                                                                                yield return StartCoroutine(StartCutscene("TelephoneDannyDied"));
                                                                                                                break;
                                                                                                case 2:
                                                                                                                // Sarah turns the offer down after four lines, so
                                                                                                                // this path ends in HouseSarahDies, just like
                                                                                                                // Sarah_WantsToGo answer 2, with an optional car-key
                                                                                                                // cutscene before it.
                                                                                                                yield return StartCoroutine(c.Says("#texts0_33630 Ok, ich fahre gleich los.", "Ben", ""));
                                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_33635 Moment - wie komme ich denn dann in die Lexingtonstreet zu meinem Termin?", "Sarah", ""));
                                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_33640 Ach - weißt du was, mach doch morgen deinen Vater-Sohn-Tag, heute passt es nicht so gut.", "Sarah", ""));
                                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_33645 Wir sehen uns zum Abendessen. Ich bringe eine Pizza mit, ok?", "Sarah", ""));
                                                                                                                // Quit before both cutscenes, so the car-key and
                                                                                                                // HouseSarahDies cutscenes run with the dialog
                                                                                                                // already closed.
                                                                                                                dialog.QuitDialog();
                                                                                                                // When Carkeys is held, the car-key cutscene runs
                                                                                                                // first and HouseSarahDies still follows. Without
                                                                                                                // the item, only HouseSarahDies runs.
                                                                                                                if (c.HasItem("Carkeys"))
                                                                                                                {
                                                                                                                                yield return StartCoroutine(StartCutscene("HouseSarahCarkeys"));
                                                                                                                }

                                                                                                                yield return StartCoroutine(StartCutscene("HouseSarahDies"));
                                                                                                                break;
                                                                                }
                                                                }
                                                                else
                                                                {
                                                                                // Answers 3 and 4 both write BenTalkingWithBathroom
                                                                                // as 0 and quit the dialog. Only answer 3 leaves
                                                                                // Scene43.
                                                                                if (dialog.dialogId == "Hotspot_43_Bathroom")
                                                                                {
                                                                                                yield return StartCoroutine(dialog.DestroyAnswers());

                                                                                                switch (answerId)
                                                                                                {
                                                                                                                // Sound 62 plays, then a 0.3-second wait, then the
                                                                                                                // transit to Scene42. The Find for Scene42 runs only
                                                                                                                // after that transit has been awaited.
                                                                                                                case 3:
                                                                                                                                sound.PlaySFX(62);
                                                                                                                                yield return new WaitForSeconds(0.3f);

                                                                                                                                yield return StartCoroutine(c.Transit(GameObject.Find("Scene42")));

                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene42"), "Char_Sarah_42_Invisible");
                                                                                                                                // Sarah speaks in Scene42 after her invisible object
                                                                                                                                // is set. The flag is cleared and the dialog quit
                                                                                                                                // only after that line has finished.
                                                                                                                                yield return StartCoroutine(c.SaysLeft("#texts0_33720 Bin gleich soweit!", "Sarah", ""));

                                                                                                                                // Cleared on both answers, so neither exit leaves
                                                                                                                                // BenTalkingWithBathroom at a value other than 0.
                                                                                                                                c.SetValue("BenTalkingWithBathroom", 0);
                                                                                                                                dialog.QuitDialog();
                                                                                                                                break;
                                                                                                                // Stays in Scene43. The flag is cleared, the dialog
                                                                                                                // is quit and Ben is set to index 0 there, with no
                                                                                                                // transit, sound or spoken line.
                                                                                                                case 4:
                                                                                                                                c.SetValue("BenTalkingWithBathroom", 0);
                                                                                                                                dialog.QuitDialog();

                                                                                                                                SetBen_Scene43(GameObject.Find("Scene43"), 0);
                                                                                                                                break;
                                                                                                }
                                                                                }
                                                                                else
                                                                                {
                                                                                                // Answers 0 and 3 share one path that depends on
                                                                                                // progress. Answer 1 moves the car keys and drives
                                                                                                // off to another page. Answers 2 and 4 only quit.
                                                                                                if (dialog.dialogId == "FrontCarKeys")
                                                                                                {
                                                                                                                yield return StartCoroutine(dialog.DestroyAnswers());

                                                                                                                switch (answerId)
                                                                                                                {
                                                                                                                                case 0:
                                                                                                                                case 3:
                                                                                                                                                // progress sets three bands. Worked example: 1650 is
                                                                                                                                                // below 1750 and below 1700, so the car-breaking
                                                                                                                                                // chain runs. 1720 is below 1750 but not below 1700,
                                                                                                                                                // so Ben only comments. 1750 or more, such as 1800,
                                                                                                                                                // resets several values and moves to Page2.
                                                                                                                                                if (c.GetValue("progress") < 1750)
                                                                                                                                                {
                                                                                                                                                                if (c.GetValue("progress") < 1700)
                                                                                                                                                                {
                                                                                                                                                                                // Sound 68, a one-second wait, a fade to black,
                                                                                                                                                                                // sound 33 with a 1.5-second wait, then a fade back.
                                                                                                                                                                                // Each fade is awaited before the next step.
                                                                                                                                                                                sound.PlaySFX(68);
                                                                                                                                                                                yield return new WaitForSeconds(1.0f);
                                                                                                                                                                                yield return StartCoroutine(c.FadeToBlack(true, 1.0f));

                                                                                                                                                                                sound.PlaySFX(33);
                                                                                                                                                                                yield return new WaitForSeconds(1.5f);
                                                                                                                                                                                yield return StartCoroutine(c.FadeToBlack(false, 1.0f));

                                                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_33840 So, das Auto fährt keinen Meter mehr weit.", "Ben", ""));

                                                                                                                                                                                // Awaited before WhyIsSarahSad is set to 1, so the
                                                                                                                                                                                // cutscene runs with the older value still stored.
                                                                                                                                                                                yield return StartCoroutine(StartCutscene("HouseSarahBrokenCar"));

                                                                                                                                                                                c.SetValue("WhyIsSarahSad", 1);

                                                                                                                                                                                // The Scene41 lookups below assume that Scene41 is
                                                                                                                                                                                // active once this cutscene finishes.
                                                                                                                                                                                // GameObject.Find skips inactive objects and would
                                                                                                                                                                                // return null.
                                                                                                                                                                                yield return StartCoroutine(StartCutscene("TelephoneRing"));

                                                                                                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 4);
                                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_Phone", false);
                                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Perkins_41_Invisible", true, true);
                                                                                                                                                                                // Quit only after the Scene41 setup and before the
                                                                                                                                                                                // final cutscene, the same order as the
                                                                                                                                                                                // Sarah_WantsToGo phone chains.
                                                                                                                                                                                dialog.QuitDialog();

                                                                                                                                                                                yield return StartCoroutine(StartCutscene("TelephoneDannyDied"));
                                                                                                                                                                }
                                                                                                                                                                else
                                                                                                                                                                {
                                                                                                                                                                                // Progress from 1700 up to just below 1750: two
                                                                                                                                                                                // lines, then quit. No value is written, so picking
                                                                                                                                                                                // the same answer again with the same progress
                                                                                                                                                                                // repeats these lines.
                                                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_33895 Das bringt mich nicht weiter. Ich drehe mich nur im Kreis.", "Ben", ""));
                                                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_33900 Wenn ich bloß wüsste, wo das Unglück seinen Anfang hat...", "Ben", ""));
                                                                                                                                                                                dialog.QuitDialog();
                                                                                                                                                                }
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                                // progress is written as 1800, which is still 1750
                                                                                                                                                                // or more. A later pick of answer 0 or 3 therefore
                                                                                                                                                                // takes this branch again.
                                                                                                                                                                c.SetValue("progress", 1800);
                                                                                                                                                                c.SetValue("IsDead", 0);
                                                                                                                                                                // Entries 2 to 5 are all erased with true here.
                                                                                                                                                                // Answer 1 below calls the same method with a mix of
                                                                                                                                                                // false and true and also shows entry 5.
                                                                                                                                                                c.EraseCalendarEntry(2, true);
                                                                                                                                                                c.EraseCalendarEntry(3, true);
                                                                                                                                                                c.EraseCalendarEntry(4, true);
                                                                                                                                                                c.EraseCalendarEntry(5, true);

                                                                                                                                                                // Quit before the page change. GetHitObject is
                                                                                                                                                                // called in the next step, after QuitDialog.
                                                                                                                                                                dialog.QuitDialog();

                                                                                                                                                                // The first argument is the name of the hit object's
                                                                                                                                                                // grandparent transform, and the second is the
                                                                                                                                                                // target page. If the hit object has no parent, or
                                                                                                                                                                // its parent has no parent, the chained .parent
                                                                                                                                                                // gives null and reading .name throws a
                                                                                                                                                                // NullReferenceException.
                                                                                                                                                                yield return StartCoroutine(c.TransitPage(GetHitObject().transform.parent.parent.name, "Page2"));

                                                                                                                                                                // The transit into Scene21 is awaited only after the
                                                                                                                                                                // page transit has finished, so the Find runs on the
                                                                                                                                                                // new page.
                                                                                                                                                                yield return StartCoroutine(c.Transit(GameObject.Find("Scene21")));
                                                                                                                                                }
                                                                                                                                break;
                                                                                                                                // Runs for any progress value. Unlike answers 0 and
                                                                                                                                // 3, it checks only the 1200 threshold, not 1700 or
                                                                                                                                // 1750.
                                                                                                                                case 1:
                                                                                                                                                sound.PlaySFX(52);

                                                                                                                                                // Called before the progress check, so Carkeys is
                                                                                                                                                // passed to LooseItem on both outcomes. Sound 52
                                                                                                                                                // plays before this call and sound 29 after it.
                                                                                                                                                yield return StartCoroutine(c.LooseItem(GameObject.Find("Hotspot_44_FrontCar"), "Carkeys", false));

                                                                                                                                                sound.PlaySFX(29);

                                                                                                                                                // IsDead is written as 2 here, while the 1750 branch
                                                                                                                                                // of answers 0 and 3 writes 0. The calendar calls
                                                                                                                                                // pass false for entries 2 and 3, true for entry 4,
                                                                                                                                                // then show entry 5 with true before erasing it with
                                                                                                                                                // false.
                                                                                                                                                c.SetValue("IsDead", 2);
                                                                                                                                                c.EraseCalendarEntry(2, false);
                                                                                                                                                c.EraseCalendarEntry(3, false);
                                                                                                                                                c.EraseCalendarEntry(4, true);
                                                                                                                                                c.ShowCalendarEntry(5, true);
                                                                                                                                                c.EraseCalendarEntry(5, false);

                                                                                                                                                // Worked example: progress 1100 is below 1200, so
                                                                                                                                                // usedCarToSchool gets 1 and the view moves to Page3
                                                                                                                                                // and Scene31. Progress 1200 or 1600 is not below
                                                                                                                                                // 1200, so usedCarToSchool gets 2,
                                                                                                                                                // BenComesFromAnOtherPageThanPage5 gets 1, and the
                                                                                                                                                // view moves to Page5 and Scene53.
                                                                                                                                                if (c.GetValue("progress") < 1200)
                                                                                                                                                {
                                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_34000 Ich werde Danny einfach selbst abholen.", "Ben", ""));

                                                                                                                                                                // WhyIsSarahSad 0 and sound 36 come in both progress
                                                                                                                                                                // branches, before usedCarToSchool is written.
                                                                                                                                                                c.SetValue("WhyIsSarahSad", 0);
                                                                                                                                                                sound.PlaySFX(36);
                                                                                                                                                                c.SetValue("usedCarToSchool", 1);

                                                                                                                                                                dialog.QuitDialog();
                                                                                                                                                                // The same grandparent-name lookup as in the Page2
                                                                                                                                                                // move above, with the same need for two parent
                                                                                                                                                                // levels above the hit object.
                                                                                                                                                                yield return StartCoroutine(c.TransitPage(GetHitObject().transform.parent.parent.name, "Page3"));

                                                                                                                                                                yield return StartCoroutine(c.Transit(GameObject.Find("Scene31")));
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_34040 Ich muss rasen.", "Ben", ""));
                                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_34045 Vielleicht schaffe ich es dann zu Danny zu kommen, bevor die Massenkarambolage passiert.", "Ben", ""));

                                                                                                                                                                c.SetValue("WhyIsSarahSad", 0);
                                                                                                                                                                sound.PlaySFX(36);
                                                                                                                                                                c.SetValue("usedCarToSchool", 2);
                                                                                                                                                                // Set only on the Page5 path, just before moving
                                                                                                                                                                // there. The Page3 path leaves it unchanged.
                                                                                                                                                                c.SetValue("BenComesFromAnOtherPageThanPage5", 1);

                                                                                                                                                                dialog.QuitDialog();

                                                                                                                                                                // QuitDialog has already run, then the page transit
                                                                                                                                                                // is awaited and the Scene53 transit follows, so the
                                                                                                                                                                // Find for Scene53 runs on Page5.
                                                                                                                                                                yield return StartCoroutine(c.TransitPage(GetHitObject().transform.parent.parent.name, "Page5"));

                                                                                                                                                                yield return StartCoroutine(c.Transit(GameObject.Find("Scene53")));
                                                                                                                }
                                                                                                                                break;
                                                                                                                // Both answers only quit the dialog, with no change
                                                                                                                // of state or scene.
                                                                                                                case 2:
                                                                                                                case 4:
                                                                                                                                dialog.QuitDialog();
                                                                                                                                break;
                                                                                                }
                                                                                }
                                                                                else
                                                                                {
                                                                                                // Works from either Scene41 or Scene43. Each branch
                                                                                                // checks c.panel.currentScene.name, and any name
                                                                                                // other than "Scene41" takes the Scene43 route.
                                                                                                if (dialog.dialogId == "Home_Phone")
                                                                                                {
                                                                                                                yield return StartCoroutine(dialog.DestroyAnswers());

                                                                                                                switch (answerId)
                                                                                                                {
                                                                                                                                // Answers 0, 3 and 4 differ only in their lines and
                                                                                                                                // sounds. Each then stops the sound with true,
                                                                                                                                // quits, restores the phone for the current scene,
                                                                                                                                // sets WhyIsSarahSad to 0, runs TelephoneRing, sets
                                                                                                                                // up the second call and runs TelephoneDannyDied.
                                                                                                                                case 0:
                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_34140 Bitte können Sie Danny Bescheid sagen, dass er auf keinen Fall in den Schulbus einsteigen soll?", "Ben", ""));
                                                                                                                                                // In this dialog Ben's lines use Says and every
                                                                                                                                                // Perkins line uses Shouts, each with a mood note as
                                                                                                                                                // the third argument.
                                                                                                                                                yield return StartCoroutine(c.Shouts("#texts0_34150 Oh, das wird schwierig, ich weiß im Moment gar nicht wo er ist.", "Perkins", "overextended"));
                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_34160 Tun Sie das bitte, es ist sehr sehr dringend!", "Ben", ""));
                                                                                                                                                yield return StartCoroutine(c.Shouts("#texts0_34170 Mr. Freeman, die Wünsche der Eltern sind IMMER sehr dringend. Trotzdem kann ich nicht auf jeden eingehen.", "Perkins", "miffed"));
                                                                                                                                                yield return StartCoroutine(c.Shouts("#texts0_34175 Und jetzt entschuldigen Sie mich bitte, ich habe zu tun.", "Perkins", "miffed"));

                                                                                                                                                // StopSFX is called with true on all three call
                                                                                                                                                // endings in this dialog. Elsewhere in this method
                                                                                                                                                // it is called without arguments.
                                                                                                                                                sound.StopSFX(true);
                                                                                                                                                dialog.QuitDialog();

                                                                                                                                                // Scene41 gets Ben at index 3 and its phone object
                                                                                                                                                // passed true. Any other current scene gets Ben at
                                                                                                                                                // index 0 in Scene43 and Obj_43_Phone passed true.
                                                                                                                                                if (c.panel.currentScene.name == "Scene41")
                                                                                                                                                {
                                                                                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 3);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_Phone", true);
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                                SetBen_Scene43(GameObject.Find("Scene43"), 0);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene43"), "Obj_43_Phone", true);
                                                                                                                                                }
                                                                                                                                                // All three call answers write 0 before the ring
                                                                                                                                                // cutscene, the same value the car-driving path
                                                                                                                                                // uses.
                                                                                                                                                c.SetValue("WhyIsSarahSad", 0);

                                                                                                                                                yield return StartCoroutine(StartCutscene("TelephoneRing"));

                                                                                                                                                // The current scene name is read again after
                                                                                                                                                // TelephoneRing instead of reusing the earlier
                                                                                                                                                // result, so this choice follows whatever scene is
                                                                                                                                                // current once that cutscene has finished.
                                                                                                                                                if (c.panel.currentScene.name == "Scene41")
                                                                                                                                                {
                                                                                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 4);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_Phone", false);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Perkins_41_Invisible", true, true);
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                                // The Scene43 version of the Scene41 setup: Ben at
                                                                                                                                                                // index 2 instead of 4, the Scene43 phone passed
                                                                                                                                                                // false, and Char_Perkins_43_Invisible set with two
                                                                                                                                                                // true flags.
                                                                                                                                                                SetBen_Scene43(GameObject.Find("Scene43"), 2);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene43"), "Obj_43_Phone", false);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene43"), "Char_Perkins_43_Invisible", true, true);
                                                                                                                                                }

                                                                                                                                                yield return StartCoroutine(StartCutscene("TelephoneDannyDied"));
                                                                                                                                                break;
                                                                                                                                // Different lines, the same tail as answer 0: stop
                                                                                                                                // the sound, quit, restore the phone, write
                                                                                                                                // WhyIsSarahSad 0, the ring cutscene, the
                                                                                                                                // scene-dependent setup and TelephoneDannyDied.
                                                                                                                                case 3:
                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_34220 Es ist sehr sehr wichtig, dass der Schulbus heute nicht losfährt!", "Ben", ""));
                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_34225 Bitte gehen Sie sofort zur Haltestelle und halten den Fahrer auf!", "Ben", ""));
                                                                                                                                                yield return StartCoroutine(c.Shouts("#texts0_34235 Aufhalten? Wie denn das? Soll ich mich vielleicht vor den Bus legen?", "Perkins", "sarcastic"));
                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_34245 Wenn es sein muss.", "Ben", ""));
                                                                                                                                                yield return StartCoroutine(c.Shouts("#texts0_34255 Na, Sie sind vielleicht lustig. Und warum sollte ich das tun?", "Perkins", "sarcastic"));
                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_34265 Weil der Bus sonst in wenigen Minuten in einen Unfall verwickelt wird und mein Sohn stirbt.", "Ben", ""));
                                                                                                                                                yield return StartCoroutine(c.Shouts("#texts0_34275 In wenigen Minuten. Verstehe.", "Perkins", "ironic and peeved"));
                                                                                                                                                yield return StartCoroutine(c.Shouts("#texts0_34280 Ich weiß dass du das bist Randy Newman, dein Vater wird sich freuen, wenn er hört, dass du mich wieder angerufen hast!", "Perkins", "peeved"));

                                                                                                                                                // From here on the steps match the end of answer 0,
                                                                                                                                                // including both scene checks around TelephoneRing.
                                                                                                                                                sound.StopSFX(true);
                                                                                                                                                dialog.QuitDialog();

                                                                                                                                                if (c.panel.currentScene.name == "Scene41")
                                                                                                                                                {
                                                                                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 3);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_Phone", true);
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                                SetBen_Scene43(GameObject.Find("Scene43"), 0);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene43"), "Obj_43_Phone", true);
                                                                                                                                                }
                                                                                                                                                c.SetValue("WhyIsSarahSad", 0);

                                                                                                                                                yield return StartCoroutine(StartCutscene("TelephoneRing"));

                                                                                                                                                if (c.panel.currentScene.name == "Scene41")
                                                                                                                                                {
                                                                                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 4);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_Phone", false);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Perkins_41_Invisible", true, true);
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                                SetBen_Scene43(GameObject.Find("Scene43"), 2);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene43"), "Obj_43_Phone", false);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene43"), "Char_Perkins_43_Invisible", true, true);
                                                                                                                                                }

                                                                                                                                                yield return StartCoroutine(StartCutscene("TelephoneDannyDied"));
                                                                                                                                                break;
                                                                                                                                // The longest call. Sound 59 plays twice around
                                                                                                                                // "..." lines with the speaker "none", and sound 60
                                                                                                                                // plays later. It then ends in the same tail as
                                                                                                                                // answers 0 and 3.
                                                                                                                                case 4:
                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_34325 Fragen Sie nicht warum, aber es ist lebenswichtig, dass ich jetzt mit Danny sprechen kann.", "Ben", ""));
                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_34330 Würden Sie ihn bitte ans Telefon holen? Bitte!", "Ben", "insistently"));
                                                                                                                                                yield return StartCoroutine(c.Shouts("#texts0_34340 Aber ich weiß gar nicht wo er jetzt ist...", "Perkins", "unwilling"));
                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_34350 Bitte! Ich spendiere Ihnen auch einen Hunderter für die Kaffeekasse.", "Ben", "insistently"));
                                                                                                                                                yield return StartCoroutine(c.Shouts("#texts0_34360 Na schön, einen Moment bitte.", "Perkins", "surprised"));

                                                                                                                                                sound.PlaySFX(59);

                                                                                                                                                // Lines with the speaker "none" show only "..."
                                                                                                                                                // after their key. Each one is still awaited, so
                                                                                                                                                // each adds a full Shouts step to the call.
                                                                                                                                                yield return StartCoroutine(c.Shouts("#texts0_34365 ...", "none", ""));
                                                                                                                                                yield return StartCoroutine(c.Shouts("#texts0_34370 ...", "none", ""));

                                                                                                                                                sound.PlaySFX(59);

                                                                                                                                                yield return StartCoroutine(c.Shouts("#texts0_34380 ...", "none", ""));
                                                                                                                                                yield return StartCoroutine(c.Shouts("#texts0_34390 Mr. Freeman, hören Sie? Danny war nicht mehr da, er ist schon gegangen.", "Perkins", ""));
                                                                                                                                                yield return StartCoroutine(c.Says("#texts0_34400 Das darf nicht wahr sein.", "Ben", "more to himself"));

                                                                                                                                                sound.PlaySFX(60);

                                                                                                                                                yield return StartCoroutine(c.Shouts("#texts0_34415 ...", "none", ""));
                                                                                                                                                yield return StartCoroutine(c.Shouts("#texts0_34420 Da draußen ist irgendwas passiert. Ich muss nachsehen. Auf Wiederhören, Mr. Freeman.", "Perkins", ""));

                                                                                                                                                // The same ending as the other calls: StopSFX(true),
                                                                                                                                                // QuitDialog, phone restored for the current scene,
                                                                                                                                                // and WhyIsSarahSad 0 before the ring cutscene.
                                                                                                                                                sound.StopSFX(true);
                                                                                                                                                dialog.QuitDialog();

                                                                                                                                                if (c.panel.currentScene.name == "Scene41")
                                                                                                                                                {
                                                                                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 3);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_Phone", true);
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                                SetBen_Scene43(GameObject.Find("Scene43"), 0);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene43"), "Obj_43_Phone", true);
                                                                                                                                                }
                                                                                                                                                c.SetValue("WhyIsSarahSad", 0);

                                                                                                                                                yield return StartCoroutine(StartCutscene("TelephoneRing"));

                                                                                                                                                if (c.panel.currentScene.name == "Scene41")
                                                                                                                                                {
                                                                                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 4);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_Phone", false);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Perkins_41_Invisible", true, true);
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                                SetBen_Scene43(GameObject.Find("Scene43"), 2);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene43"), "Obj_43_Phone", false);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene43"), "Char_Perkins_43_Invisible", true, true);
                                                                                                                                                }

                                                                                                                                                yield return StartCoroutine(StartCutscene("TelephoneDannyDied"));
                                                                                                                                                break;
                                                                                                                                // Hangs up without a call. It quits and restores the
                                                                                                                                // phone object and Ben's index for the current
                                                                                                                                // scene, but runs no cutscene and leaves
                                                                                                                                // WhyIsSarahSad unchanged.
                                                                                                                                case 2:
                                                                                                                                                dialog.QuitDialog();

                                                                                                                                                // The same scene check and restore as the first half
                                                                                                                                                // of the other answers, with Scene41 at index 3 and
                                                                                                                                                // the Scene43 fallback at index 0.
                                                                                                                                                if (c.panel.currentScene.name == "Scene41")
                                                                                                                                                {
                                                                                                                                                                SetBen_Scene41(GameObject.Find("Scene41"), 3);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_Phone", true);
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                                SetBen_Scene43(GameObject.Find("Scene43"), 0);
                                                                                                                                                                c.SetDynamicObject(GameObject.Find("Scene43"), "Obj_43_Phone", true);
                                                                                                                                                }
                                                                                                                                                break;
                                                                                                                }
                                                                                                }
                                                                                }
                                                                                }
                                                                }
                                                }
                                }
                }
}
