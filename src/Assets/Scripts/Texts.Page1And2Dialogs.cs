/*
 * Plays the scripted replies for three conversations: a cellar talk with Kim, a talk with Kim
 * while she is chained, and a talk with a policeman on a hill. Each coroutine branches on the open
 * dialogue's id, then on the chosen answer. It plays the lines in order, updates shared game
 * values through c, and ends in one of two ways. Either it restarts the same dialogue so the
 * answer list shows again, or it calls QuitDialog to close the conversation.
 */
using UnityEngine;
using System.Collections;

public partial class Texts : MonoBehaviour {

	/// <summary>
	/// The caller passes the index of the answer the player picked, and it only has meaning within
	/// the dialogue named by dialog.dialogId. An id this method does not test, or an answer index
	/// no case handles, still ends without playing any lines.
	/// </summary>
	public IEnumerator Page1Dialog(int answerId){
		if(dialog.dialogId=="CellarKim1"){
			// Removes the answer list first, so the player cannot pick again while the lines play.
			yield return StartCoroutine(dialog.DestroyAnswers());
			switch (answerId){
			case 0:
				// Answer 0 advances through stored flags. The first pick plays the fitness
				// exchange. Picks after that alternate between two talks about the man, because
				// the second talk resets AskedKimAboutKiller to 0. For example, the picks play
				// fitness, first killer talk, second killer talk, then the first killer talk
				// again.
				if(c.GetValue("AskedHowKimIs")!=1){
					// The bubble position is set again before each change of speaker, and each
					// later change moves it back.
					c.SetBubblePos(c.charDialogLeftPos, "right");
					yield return StartCoroutine(c.SaysLeft("#texts0_31135 Sind Sie einigermaßen fit?", "Ben", "caring"));
					yield return StartCoroutine(c.SaysLeft("#texts0_31140 Ich brauche Sie, wenn wir hier raus kommen wollen.", "Ben", ""));
					c.SetBubblePos(c.charDialogRightPos, "right");
					yield return StartCoroutine(c.Says("#texts0_31150 Ja, ich schaffe das.", "Kim", ""));
					c.SetValue("AskedHowKimIs", 1);
				}else if(c.GetValue("AskedKimAboutKiller")!=1){
					c.SetBubblePos(c.charDialogLeftPos, "right");
					yield return StartCoroutine(c.Says("#texts0_31560 Wer ist der Mann, der Ihnen das angetan hat?", "Ben", ""));
					c.SetBubblePos(c.charDialogRightPos, "right");
					yield return StartCoroutine(c.SaysLeft("#texts0_31565 Ich weiß nicht wer er ist, nur, dass er vollkommen verrückt ist.", "Kim", ""));
					c.SetBubblePos(c.charDialogLeftPos, "right");
					yield return StartCoroutine(c.Says("#texts0_31570 Haben Sie sein Gesicht gesehen?", "Ben", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_31575 Ja. Ich würde ihn unter Millionen Menschen wieder erkennen.", "Kim", ""));
					c.SetValue("AskedKimAboutKiller", 1);
				}else{
					c.SetBubblePos(c.charDialogLeftPos, "right");
					yield return StartCoroutine(c.Says("#texts0_31580 Was bezweckt der Kerl mit dieser Brandingnummer?", "Ben", ""));
					c.SetBubblePos(c.charDialogRightPos, "right");
					yield return StartCoroutine(c.SaysLeft("#texts0_31585 Vor mir hat er schon drei andere Frauen gebrandmarkt und umgebracht.", "Kim", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_31590 Er nennt mich 'sein Kunstwerk'.", "Kim", ""));
					c.SetBubblePos(c.charDialogLeftPos, "right");
					yield return StartCoroutine(c.Says("#texts0_31595 Scheiße, was für ein Psychopath.", "Ben", ""));
					c.SetValue("AskedKimAboutKiller", 0);
				}
				// Starts the same dialogue again without waiting on it, so this coroutine ends
				// while the answer list reappears.
				StartCoroutine(StartDialog("CellarKim1"));
				break;
			case 1:
				// The escape sequence runs only when both chain values are 1. Otherwise this
				// answer plays the same memory scene as answer 3.
				if((c.GetValue("usedChainBoard")==1)&&(c.GetValue("usedChainWindow")==1)){
					c.SetBubblePos(c.charDialogLeftPos, "right");
					yield return StartCoroutine(c.SaysLeft("#texts0_31175 Wir müssen das Regal umwerfen. Das wird das Gitter aus dem Fenster reißen.", "Ben", ""));
					// From here the scene objects play Kim's moves in steps: idle, then standing,
					// then after one second pushing the shelf. The 4 and 3 passed to
					// SetBen_Scene11 select Ben's pose at each step.
					c.HideDialogCharacters(false);
					c.SetDynamicObject(GameObject.Find("Scene11"), "Char_Kim_11_Idle", false, false);
					c.SetDynamicObject(GameObject.Find("Scene11"), "Char_Kim_11_Standing", true, false);
					c.SetBubblePos(c.charDialogLeftPos, "right");
					yield return new WaitForSeconds(1.0f);
					c.SetDynamicObject(GameObject.Find("Scene11"), "Char_Kim_11_Standing", false, false);
					c.SetDynamicObject(GameObject.Find("Scene11"), "Char_Kim_11_Shelf", true, false);
					SetBen_Scene11(GameObject.Find("Scene11"), 4);
					yield return StartCoroutine(c.SaysLeft("#texts0_31200 Kräftig... drücken...", "Ben", "exerted"));
					yield return StartCoroutine(c.Says("#texts0_31205 Gnnn...", "Kim", "exerted"));
					sound.PlaySFX(40);
					// Swaps the chained setup for the fallen-shelf and open-window objects, and
					// turns off the Board hotspot so it cannot be used again.
					c.SetDynamicObject(GameObject.Find("Scene11"), "Obj_11_ChainConnect", false, false);
					c.SetDynamicObject(GameObject.Find("Scene11"), "Obj_11_ShelfDropped", true, false);
					c.SetDynamicObject(GameObject.Find("Scene11"), "Obj_11_WindowOpen", true, false);
					c.SetHotspotState(GameObject.Find("Scene11"), "Board", false);
					SetBen_Scene11(GameObject.Find("Scene11"), 3);
					yield return StartCoroutine(c.SaysLeft("#texts0_31240 Geschafft!", "Ben", "happy"));
					// Records story progress as 1450 before leaving, and the dialogue is closed
					// rather than restarted.
					c.SetValue("progress", 1450);
					c.SetDynamicObject(GameObject.Find("Scene11"), "Char_Kim_11_Shelf", false, false);
					c.SetDynamicObject(GameObject.Find("Scene11"), "Char_Kim_11_Standing", true, false);
					dialog.QuitDialog();
				}else{
					c.SetBubblePos(c.charDialogLeftPos, "right");
					yield return StartCoroutine(c.SaysLeft("#texts0_31265 Wissen Sie noch, was passiert ist? Wie Sie hier runter gekommen sind?", "Ben", "caring"));
					c.SetBubblePos(c.charDialogRightPos, "right");
					yield return StartCoroutine(c.Says("#texts0_31275 Ich habe lange darüber nachgedacht, aber ich kann mich nicht mehr richtig erinnern.", "Kim", ""));
					yield return StartCoroutine(c.Says("#texts0_31280 Ich war auf dem Weg zur Uni. Es war früh am Morgen.", "Kim", ""));
					yield return StartCoroutine(c.Says("#texts0_31285 Ich glaube, ich bin sogar auf dem Unigelände gewesen, aber ich bin nicht sicher.", "Kim", ""));
					yield return StartCoroutine(c.Says("#texts0_31290 Das nächste, was ich weiß, ist, dass ich vom Gestank von verbranntem Fleisch aufgewacht bin.", "Kim", ""));
					yield return StartCoroutine(c.Says("#texts0_31295 Und dann... kamen die Schmerzen...", "Kim", "gets panic"));
					yield return StartCoroutine(c.Says("#texts0_31300 Warum? Warum... macht jemand so etwas?", "Kim", "calms down"));
					c.SetBubblePos(c.charDialogRightPos, "right");
					yield return StartCoroutine(c.SaysLeft("#texts0_31310 Ich weiß es nicht.", "Ben", ""));
					StartCoroutine(StartDialog("CellarKim1"));
				}
				break;
			// Plays the same lines as the fallback of answer 1, but without checking the chain
			// values.
			case 3:
				c.SetBubblePos(c.charDialogLeftPos, "right");
				yield return StartCoroutine(c.SaysLeft("#texts0_31265 Wissen Sie noch, was passiert ist? Wie Sie hier runter gekommen sind?", "Ben", "caring"));
				c.SetBubblePos(c.charDialogRightPos, "right");
				yield return StartCoroutine(c.Says("#texts0_31275 Ich habe lange darüber nachgedacht, aber ich kann mich nicht mehr richtig erinnern.", "Kim", ""));
				yield return StartCoroutine(c.Says("#texts0_31280 Ich war auf dem Weg zur Uni. Es war früh am Morgen.", "Kim", ""));
				yield return StartCoroutine(c.Says("#texts0_31285 Ich glaube, ich bin sogar auf dem Unigelände gewesen, aber ich bin nicht sicher.", "Kim", ""));
				yield return StartCoroutine(c.Says("#texts0_31290 Das nächste, was ich weiß, ist, dass ich vom Gestank von verbranntem Fleisch aufgewacht bin.", "Kim", ""));
				yield return StartCoroutine(c.Says("#texts0_31295 Und dann... kamen die Schmerzen...", "Kim", "gets panic"));
				yield return StartCoroutine(c.Says("#texts0_31300 Warum? Warum... macht jemand so etwas?", "Kim", "calms down"));
				c.SetBubblePos(c.charDialogRightPos, "right");
				yield return StartCoroutine(c.SaysLeft("#texts0_31310 Ich weiß es nicht.", "Ben", ""));
				StartCoroutine(StartDialog("CellarKim1"));
				break;
			case 4:
				c.SetBubblePos(c.charDialogLeftPos, "right");
				yield return StartCoroutine(c.SaysLeft("#texts0_31335 Hier. Mit der Salbe können Sie die Ketten von ihren Handgelenken lösen.", "Ben", ""));
				sound.PlaySFX(19);
				c.SetValue("KimChains", 0);
				// Hides the Chains object with the older active property, in the same step as
				// setting KimChains to 0.
				GameObject.Find("Chains").active=false;
				// Started without waiting, so the Lotion removal runs while Kim's reply plays.
				StartCoroutine(c.LooseItem(GameObject.Find("Hotspot_11_Kim"), "Lotion", true));
				c.SetBubblePos(c.charDialogRightPos, "right");
				yield return StartCoroutine(c.Says("#texts0_31365 Das ist besser.", "Kim", ""));
				sound.PlaySFX(9);
				c.SetBubblePos(c.charDialogLeftPos, "right");
				yield return StartCoroutine(c.ThinksLeft("#texts0_31380 Die Kette kann ich vielleicht noch gebrauchen.", "Ben", "to himself"));
				// Also started without waiting, so the Chain item is handed over while the
				// dialogue restarts.
				StartCoroutine(c.AddItem(GameObject.Find("Hotspot_11_Kim"), "Chain", true));
				StartCoroutine(StartDialog("CellarKim1"));
				break;
			case 2:
				// Leaving this dialogue hides the dialogue characters before quitting, unlike the
				// escape path, which quits without hiding them.
				c.HideDialogCharacters(false);
				dialog.QuitDialog();
				break;
			}
		}else if(dialog.dialogId=="KimChainedTalk"){
			yield return StartCoroutine(dialog.DestroyAnswers());
			// Runs for every answer in this dialogue, before the switch, so the Scene12 object is
			// set even when the player only quits.
			c.SetDynamicObject(GameObject.Find("Scene12"), "Char_Kim_12_Invisible", true, true);
			switch (answerId){
			case 0:
				// Uses the same AskedKimAboutKiller flag as the cellar dialogue, so a flag set
				// there decides which talk plays here. As before, the second talk resets the flag,
				// so repeated picks alternate.
				if(c.GetValue("AskedKimAboutKiller")!=1){
					yield return StartCoroutine(c.Says("#texts0_31560 Wer ist der Mann, der Ihnen das angetan hat?", "Ben", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_31565 Ich weiß nicht wer er ist, nur, dass er vollkommen verrückt ist.", "Kim", ""));
					yield return StartCoroutine(c.Says("#texts0_31570 Haben Sie sein Gesicht gesehen?", "Ben", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_31575 Ja. Ich würde ihn unter Millionen Menschen wieder erkennen.", "Kim", ""));
					c.SetValue("AskedKimAboutKiller", 1);
				}else{
					yield return StartCoroutine(c.Says("#texts0_31580 Was bezweckt der Kerl mit dieser Brandingnummer?", "Ben", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_31585 Vor mir hat er schon drei andere Frauen gebrandmarkt und umgebracht.", "Kim", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_31590 Er nennt mich 'sein Kunstwerk'.", "Kim", ""));
					yield return StartCoroutine(c.Says("#texts0_31595 Scheiße, was für ein Psychopath.", "Ben", ""));
					c.SetValue("AskedKimAboutKiller", 0);
				}
				StartCoroutine(StartDialog("KimChainedTalk"));
				break;
			case 1:
				// Picks Ben's lines from the KimDied value. A value of 0 plays reassurance, 1
				// plays a question about when the man comes, and any other value plays the talk
				// about the oven valves.
				if(c.GetValue("KimDied")==0){
					yield return StartCoroutine(c.Says("#texts0_31470 Keine Angst, ich hole Sie hier raus.", "Ben", "to Kim"));
					yield return StartCoroutine(c.SaysLeft("#texts0_31475 Bitte! Beeilen Sie sich!", "Kim", "with panic but weak"));
				}else if(c.GetValue("KimDied")==1){
					yield return StartCoroutine(c.Says("#texts0_31495 Wann kommt der Typ runter? Wissen Sie das?", "Ben", "to Kim"));
					yield return StartCoroutine(c.SaysLeft("#texts0_31500 Ich... bin nicht sicher...", "Kim", "weak"));
					yield return StartCoroutine(c.SaysLeft("#texts0_31505 Er stellt immer etwas an den Ventilen am Ofen ein bevor er...", "Kim", "weak"));
					yield return StartCoroutine(c.SaysLeft("#texts0_31510 Wenn er...", "Kim", "weak, starts crying"));
					yield return StartCoroutine(c.Says("#texts0_31515 Schon gut. Ich hol Sie hier raus.", "Ben", "to Kim"));
				}else{
					yield return StartCoroutine(c.Says("#texts0_31535 Die Ventile am Ofen. Wie muss man die einstellen?", "Ben", "to Kim"));
					yield return StartCoroutine(c.SaysLeft("#texts0_31540 Die Ventile? Nicht anfassen! Dann kommt er!", "Kim", "with panic but weak"));
					yield return StartCoroutine(c.Says("#texts0_31545 Er kommt, wenn ich's nicht tue!", "Ben", "to Kim"));
					yield return StartCoroutine(c.SaysLeft("#texts0_31550 Was? Nein! BITTE! Bitte helfen Sie mir!", "Kim", "with panic"));
					yield return StartCoroutine(c.Says("#texts0_31555 Ja, ich helfe Ihnen.", "Ben", "to Kim"));
				}
				// Each KimDied branch returns to the answer list.
				StartCoroutine(StartDialog("KimChainedTalk"));
				break;
			// Quits without hiding the dialogue characters, unlike answer 2 of the cellar
			// dialogue.
			case 2:
				dialog.QuitDialog();
				break;
			}
		}
	}
	
	/// <summary>
	/// Handles answers for the PoliceHill dialogue only, and like Page1Dialog it first removes the
	/// answer list.
	/// </summary>
	public IEnumerator Page2Dialog(int answerId){
		if(dialog.dialogId=="PoliceHill"){
			yield return StartCoroutine(dialog.DestroyAnswers());
			switch (answerId){
			case 0:
			// Answers 0 and 3 play the same warning exchange and then end the conversation.
			case 3:
				yield return StartCoroutine(c.Says("#texts0_31650 In ein paar Minuten kommt es zu einem Unfall auf der Hauptstraße.", "Ben", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_31655 Soll das eine Drohung sein? Sind Sie Terrorist?", "Policeman", ""));
				yield return StartCoroutine(c.Says("#texts0_31660 Nein! Einer der Drachen fliegt weg und...", "Ben", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_31665 Wie ist Ihr Name?", "Policeman", ""));
				yield return StartCoroutine(c.Says("#texts0_31670 Wissen Sie was, vergessen Sie's.", "Ben", ""));
				// Before quitting, Ben's talking object in Scene21 is replaced by his idle one so
				// he no longer appears to be talking.
				c.SetDynamicObject(GameObject.Find("Scene21"), "Char_Ben_21_Talk", false, false);
				c.SetDynamicObject(GameObject.Find("Scene21"), "Char_Ben_21_Idle", true, false);
				dialog.QuitDialog();
				break;
			case 1:
				yield return StartCoroutine(c.Says("#texts0_31685 Hey, die besoffenen Jugendlichen da drüben. Was haben die hier zu suchen?", "Ben", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_31690 Auf die haben wir bereits ein Auge geworfen. Machen Sie sich keine Sorgen.", "Policeman", ""));
				// Only this answer keeps the conversation open. It restarts PoliceHill without
				// waiting, as the Kim dialogues do.
				StartCoroutine(StartDialog("PoliceHill"));
				break;
			case 2:
			// Answers 2 and 4 close the dialogue with no lines and only restore Ben's idle object.
			case 4:
				c.SetDynamicObject(GameObject.Find("Scene21"), "Char_Ben_21_Talk", false, false);
				c.SetDynamicObject(GameObject.Find("Scene21"), "Char_Ben_21_Idle", true, false);
				dialog.QuitDialog();
				break;
			}
		}
	}
}
