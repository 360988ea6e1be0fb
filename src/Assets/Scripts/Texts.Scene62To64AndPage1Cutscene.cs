/*
 * Holds the scripted reactions for one stretch of the game's scenes, plus the cutscenes that run
 * when certain scenes are entered. The SceneNNTexts coroutines take a clicked hotspot and a verb
 * such as "look" or "use". They branch on the hotspot's name and on saved values read through
 * c.GetValue, mainly "IsDead" (1 or 2 picks which body is in the coffin) and "progress". They then
 * play lines through c.Says and its variants, change those values, and move Ben to other scenes or
 * pages. OnCutscene picks a per-page cutscene coroutine by the scene's parent page and sets
 * "ClipTime" first. Each dialog step is yielded, so lines play strictly in order.
 */
using UnityEngine;
using System.Collections;

public partial class Texts : MonoBehaviour
{
	/// <summary>
	/// Handles hotspots in Scene62. A hotspot or action that matches no branch yields nothing and
	/// ends at once. For "look", an "IsDead" value other than 1 or 2 also produces no line.
	/// </summary>
	public IEnumerator Scene62Texts (GameObject hit, string action)
	{
		// coffin
		if(hit.transform.name == "Hotspot_62_Coffin")
		{
			// Runs for every action on the coffin, before the action is checked.
			SetBen_Scene62(hit.transform.parent.gameObject,0);
			if (action == "look") {
				if ( c.GetValue("IsDead") == 1 ) {
					yield return StartCoroutine(c.Says( "#texts0_21845 In diesem Sarg liegt meine geliebte Sarah..." , "Ben" , "" ));
				}
				else if ( c.GetValue("IsDead") == 2 ) {
					yield return StartCoroutine(c.Says( "#texts0_21865 Nein, das hier darf nicht passieren. Ich muss es unbedingt rückgängig machen." , "Ben" , "" ));
					yield return StartCoroutine(c.Says( "#texts0_21870 Ich muss Danny so schnell wie möglich in die Augen sehen." , "Ben" , "" ));
					yield return StartCoroutine(c.Says( "#texts0_21875 Bitte, Gott, lass es auch diesmal funktionieren!" , "Ben" , "" ));
				}
			}
			
			if (action == "use") {
				// The coffin only opens once "mayOpenCoffin" is at least 1. Otherwise Ben only
				// hesitates and stays in Scene62.
				if ( c.GetValue("mayOpenCoffin") >= 1 ) {
					if ( c.GetValue("IsDead") == 1 ) {
						// The extra line is only spoken before progress 1100, for example at 1099
						// but not at 1100. The transit below happens in either case.
						if ( c.GetValue("progress") < 1100 ) {
							yield return StartCoroutine(c.Says( "#texts0_21930 Gottverdammt, warum muss der erste tote Mensch, den ich zu Gesicht bekomme, meine Sarah sein?" , "Ben" , "" ));
						}
					}
					else if ( c.GetValue("IsDead") == 2 ) {
						yield return StartCoroutine(c.Says( "#texts0_21955 Vielleicht kann ich auch zu Danny zurück?" , "Ben" , "" ));
					}
					// Reached for any "IsDead" value once opening is allowed, so even with no
					// matching line Ben still moves to Scene63.
					yield return StartCoroutine(c.Transit( GameObject.Find("Scene63"), true ));
				}
				else{
					yield return StartCoroutine(c.Says( "#texts0_21985 Ich... bin nicht sicher, ob ich sie sehen will..." , "Ben" , "" ));
				}
			}
		}
		
		// chairs
		else if(hit.transform.name == "Hotspot_62_Chairs"){
			// This branch repeats the Guests branch below line for line. A change to one usually
			// has to be mirrored in the other.
			if (action == "look") {
				if ( c.GetValue("IsDead") == 1 ) {
					// The value given to SetBen_Scene62 differs per case (2 here, 0 for the
					// dismissive line). It is chosen per branch, not per hotspot.
					SetBen_Scene62(hit.transform.parent.gameObject,2);
					yield return StartCoroutine(c.Says( "#texts0_22275 Kollegen und Freunde von Sarah. Jeder, der sie kannte, mochte sie." , "Ben" , "" ));
				}
				else if ( c.GetValue("IsDead") == 2 ) {
					SetBen_Scene62(hit.transform.parent.gameObject,0);
					yield return StartCoroutine(c.Says( "#texts0_22300 Die Leute hier interessieren mich überhaupt nicht!" , "Ben" , "to himself, cool" ));
				}
			}
			
			if (action == "use") {
				// Before progress 1100 the funeral guests dialog opens. From 1100 on, Ben
				// dismisses them instead.
				if ( c.GetValue("progress") < 1100 ) {
					SetBen_Scene62(hit.transform.parent.gameObject,2);
					// The dialog coroutine is started without yield, so this coroutine finishes
					// right away while the dialog keeps running on its own.
					StartCoroutine(StartDialog("Guests_Funeral"));
				}
				else{
					SetBen_Scene62(hit.transform.parent.gameObject,0);
					yield return StartCoroutine(c.Says( "#texts0_22365 Die Leute hier interessieren mich überhaupt nicht!" , "Ben" , "to himself, cool" ));
				}
			}
		}
		
		// wreath
		else if(hit.transform.name == "Hotspot_62_Flowers"){
			SetBen_Scene62(hit.transform.parent.gameObject,0);
			if (action == "look") {
				if ( c.GetValue("IsDead") == 1 ) {
					yield return StartCoroutine(c.Says( "#texts0_22100 Den Kranz haben ihre Kollegen mitgebracht." , "Ben" , "" ));
				}
				else if ( c.GetValue("IsDead") == 2 ) {
					yield return StartCoroutine(c.Says( "#texts0_22120 Die Blumen hat Sarah gekauft." , "Ben" , "" ));
				}
			}
		}
		
		// window
		else if(hit.transform.name == "Hotspot_62_Window"){
			SetBen_Scene62(hit.transform.parent.gameObject,0);
			if (action == "look") {
				yield return StartCoroutine(c.Says( "#texts0_22165 Da draußen geht das verdammte Leben weiter." , "Ben" , "" ));
			}
		}
		
		// button exit
		else if(hit.transform.name == "Hotspot_62_Exit")
		{
			// Set before the action check, so "look" and "use" both apply the same value.
			SetBen_Scene62(hit.transform.parent.gameObject,2);
			if (action == "look")
			{
				yield return StartCoroutine(c.Says( "#texts0_22205 Da geht's an die frische Luft." , "Ben" , "" ));
			}
			
			if (action == "use")
			{
				// Leaves the funeral room back to Scene61.
				yield return StartCoroutine(c.Transit( GameObject.Find("Scene61"), true ));
			}
		}
		
		// guests
		else if(hit.transform.name == "Hotspot_62_Guests"){
			if (action == "look") {
				if ( c.GetValue("IsDead") == 1 ) {
					SetBen_Scene62(hit.transform.parent.gameObject,2);
					yield return StartCoroutine(c.Says( "#texts0_22275 Kollegen und Freunde von Sarah. Jeder, der sie kannte, mochte sie." , "Ben" , "" ));
				}
				else if ( c.GetValue("IsDead") == 2 ) {
					SetBen_Scene62(hit.transform.parent.gameObject,0);
					yield return StartCoroutine(c.Says( "#texts0_22300 Die Leute hier interessieren mich überhaupt nicht!" , "Ben" , "to himself, cool" ));
				}
			}
			
			if (action == "use") {
				// Same progress split as the chairs: below 1100 the guests dialog starts,
				// otherwise a single line.
				if ( c.GetValue("progress") < 1100 ) {
					SetBen_Scene62(hit.transform.parent.gameObject,2);
					StartCoroutine(StartDialog("Guests_Funeral"));
				}
				else{
					SetBen_Scene62(hit.transform.parent.gameObject,0);
					yield return StartCoroutine(c.Says( "#texts0_22365 Die Leute hier interessieren mich überhaupt nicht!" , "Ben" , "to himself, cool" ));
				}
			}
		}
		
		// child
		else if(hit.transform.name == "Hotspot_62_Child"){
			// Set to 1 on entry and reset to 0 once all actions are done, whichever action ran.
			SetBen_Scene62(hit.transform.parent.gameObject,1);
			if (action == "look") {
				yield return StartCoroutine(c.SaysLeft( "#texts0_22410 Unser Danny - Ich hoffe er übersteht das hier einigermaßen." , "Ben" , "" ));
			}
			
			if (action == "use") {
				// Begin and EndCutscene bracket the whole exchange under the same name,
				// "TalkToDanny", so the end call must stay after the last yielded line.
				c.BeginCutscene("TalkToDanny");
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Danny_62_Idle", true, true);
				yield return StartCoroutine(c.SaysLeft( "#texts0_22435 Wir gehen gleich nach Hause, Danny. Versprochen." , "Ben" , "" ));
				yield return StartCoroutine(c.Says( "#texts0_22440 Ich gehe nicht ohne Mom." , "Danny" , "" ));
				// Below progress 1100 the exchange goes on with three more lines. From 1100 Ben
				// answers with a single line.
				if ( c.GetValue("progress") < 1100 ) {
					yield return StartCoroutine(c.SaysLeft( "#texts0_22455 Das geht aber nicht. Mommy muss hier bleiben." , "Ben" , "" ));
					yield return StartCoroutine(c.SaysLeft( "#texts0_22460 Das hab ich dir doch schon erklärt." , "Ben" , "" ));
					yield return StartCoroutine(c.Says( "#texts0_22465 Dann bleib ich eben auch hier. Du kannst ja allein nach hause gehen." , "Danny" , "" ));
				}
				else{
					yield return StartCoroutine(c.SaysLeft( "#texts0_22485 Ich hole sie... früher oder später..." , "Ben" , "" ));
				}
				c.EndCutscene("TalkToDanny");
			}
			SetBen_Scene62(hit.transform.parent.gameObject,0);
		}
		
		// sarah
		else if(hit.transform.name == "Hotspot_62_Sarah"){
			SetBen_Scene62(hit.transform.parent.gameObject,1);
			if (action == "look") {
				yield return StartCoroutine(c.SaysLeft( "#texts0_22540 Sarah ist am Boden zerstört." , "Ben" , "" ));
			}
			
			if (action == "use") {
				// SetDynamicObject is called here with the same two true flags as for Danny and
				// the priest, just before their lines.
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Sarah_62_Idle", true, true);
				yield return StartCoroutine(c.SaysLeft( "#texts0_22575 Sarah, Liebling, ich verspreche dir, dass alles wieder gut wird." , "Ben" , "consoling, guiltly" ));
				yield return StartCoroutine(c.Says( "#texts0_22580 Wie kannst du nur so etwas sagen? Gar nichts wird gut, nie wieder!" , "Sarah" , "" ));
				yield return StartCoroutine(c.Says( "#texts0_22585 Danny ist tot, weil ich ihn nicht von der Schule abgeholt habe!" , "Sarah" , ""  ));
				// "WhyIsSarahSad" selects Sarah's explanation: 2 and 1 give their own pairs of
				// lines, and 0 or any other value falls to the default pair.
				switch (c.GetValue("WhyIsSarahSad")) {
					case 2:
						yield return StartCoroutine(c.Says( "#texts0_22610 Weil du mich geschlagen hast! Warum hast du das getan?!" , "Sarah" , "angry" ));
						yield return StartCoroutine(c.Says( "#texts0_22615 Ich liebe dich immer noch, Ben. Aber ich werde dich verlassen." , "Sarah" , "cold" ));
						break;
					case 1:
						yield return StartCoroutine(c.Says( "#texts0_22620 Wenn doch nur der Wagen angesprungen wäre!" , "Sarah" , "" ));
						yield return StartCoroutine(c.Says( "#texts0_22625 Ich hätte ihn zu dir in die Werkstatt bringen sollen, wie du's mir gesagt hattest." , "Sarah" , "sobbing" ));
						break;
					default:
						yield return StartCoroutine(c.Says( "#texts0_22590 Ich hätte einfach rechtzeitig losfahren müssen, so wie ich es geplant hatte, aber das habe ich nicht getan..." , "Sarah" , "" ));
						yield return StartCoroutine(c.Says( "#texts0_22595 Und jetzt... muss ich für immer damit leben." , "Sarah" , "sobbing"  ));
						break;
				}
				// Resets speech bubble placement after the exchange. Ending in value 1, the same
				// as on entry, is kept for every action.
				c.ClearBubblePos();
			}
			SetBen_Scene62(hit.transform.parent.gameObject,1);
		}
		
		// priest
		else if(hit.transform.name == "Hotspot_62_Priest"){
			if (action == "look") {
				SetBen_Scene62(hit.transform.parent.gameObject,0);
				yield return StartCoroutine(c.Says( "#texts0_22650 Pfarrer Biskip, er hat Sarah und mich vor sieben Jahren getraut." , "Ben" , "" ));
			}
			
			if (action == "use") {
				// Before progress 1100 the priest dialog starts. From 1100, Ben answers himself
				// with one line.
				if ( c.GetValue("progress") < 1100 ) {
					SetBen_Scene62(hit.transform.parent.gameObject,3);
					c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Pastor_62_Idle", true, true);
					yield return StartCoroutine(c.Says( "#texts0_22685 Pfarrer Biskip?" , "Ben" , "to Pastor" ));
					yield return StartCoroutine(c.SaysLeft( "#texts0_22690 Ja, mein Sohn?" , "Pastor" , "" ));
					// The dialog portraits and both bubble anchors are set up before the dialog
					// starts, because StartDialog is not awaited and would otherwise begin with
					// the previous layout.
					c.ShowDialogCharacterLeft( "Ben_default" );
					c.ShowDialogCharacterRight( "Pater" );
					c.SetBubblePos(c.charDialogLeftPos, "right");
					c.SetBubblePos(c.charDialogRightPos, "right");
					StartCoroutine(StartDialog("Pater_Funeral"));
				}
				else{
					SetBen_Scene62(hit.transform.parent.gameObject,0);
					yield return StartCoroutine(c.Says( "#texts0_22735 Gottes Wege sind unergründlich. Ich weiß." , "Ben" , "to himself, cool" ));
				}
			}
		}
	}
	
	
	/// <summary>
	/// Handles hotspots in Scene63. "CoffinOpened" (1 = open) decides between opening the lid and
	/// stepping closer.
	/// </summary>
	public IEnumerator Scene63Texts (GameObject hit, string action)
	{
		// coffin opening
		if(hit.transform.name == "Hotspot_63_CoffinOpening")
		{
			if (action == "look") {
				// Any value other than 1, including an unset 0, counts as closed. Only with the
				// lid open does "IsDead" pick the line.
				if ( c.GetValue("CoffinOpened") != 1 ) { 
					yield return StartCoroutine(c.Says( "#texts0_22810 Der Sargdeckel ist geschlossen." , "Ben" , "" ));
				}
				else if ( c.GetValue("IsDead") == 1 ) {
					yield return StartCoroutine(c.Says( "#texts0_22840 Oh Sarah..." , "Ben" , "" ));
				}
				else if ( c.GetValue("IsDead") == 2 ) {
					yield return StartCoroutine(c.Says( "#texts0_22860 Oh Danny..." , "Ben" , "" ));
				}
			}
			
			if (action == "use") {
				if ( c.GetValue("CoffinOpened") != 1 ) {
					// The flag is set first, so a second "use" takes the open-coffin path. For
					// example, first use → 1 and the lid opens, second use → Scene64.
					c.SetValue("CoffinOpened",1);
					sound.PlaySFX(70);
					if ( c.GetValue("IsDead") == 1 ) {
						// Shows the open coffin with Sarah or Danny inside. The hotspot then
						// offers "walk" instead of "use".
						c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_63_CoffinSarah", true, false);
						c.ChangeManipulation(hit,"use",false);
						c.ChangeManipulation(hit,"walk",true);
					}
					else if ( c.GetValue("IsDead") == 2 ) {
						c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_63_CoffinDanny", true, false);
						c.ChangeManipulation(hit,"use",false);
						c.ChangeManipulation(hit,"walk",true);
					}
				}
				else if ( c.GetValue("IsDead") == 1 ) {
					// Only the spoken line depends on progress (below 1100 or not). Both branches
					// end in the same transit to Scene64.
					if ( c.GetValue("progress") < 1100 ) {
						yield return StartCoroutine(c.Says( "#texts0_23010 Ich will sie nur noch ein letztes Mal anschauen. Auf wiedersehen sagen." , "Ben" , "" ));
					}
					else{
						yield return StartCoroutine(c.Says( "#texts0_23030 Ich kann sie nicht einfach so gehen lassen." , "Ben" , "" ));
					}
					yield return StartCoroutine(c.Transit( GameObject.Find("Scene64"), true ));
				}
				else{
					// Any other "IsDead" value with the lid open goes straight to Scene64 without
					// a line.
					yield return StartCoroutine(c.Transit( GameObject.Find("Scene64"), true ));
				}
			}
		}
		
		// photo
		else if(hit.transform.name == "Hotspot_63_Photo"){
			if (action == "look") {
				if ( c.GetValue("IsDead") == 1 ) {
					yield return StartCoroutine(c.Says( "#texts0_23115 Sarah... das Foto wurde vor drei Monaten aufgenommen, im Strandurlaub." , "Ben" , "" ));
				}
				else if ( c.GetValue("IsDead") == 2 ) {
					yield return StartCoroutine(c.Says( "#texts0_23135 Danny bei seiner Einschulung..." , "Ben" , "sad" ));
				}
			}
		}
		
		// flowers
		else if(hit.transform.name == "Hotspot_63_Flowers"){
			// Uses the Scene62 helper here too, with the hotspot's parent object from Scene63.
			SetBen_Scene62(hit.transform.parent.gameObject,0);
			if (action == "look") {
				if ( c.GetValue("IsDead") == 1 ) {
					yield return StartCoroutine(c.Says( "#texts0_23190 Lilien. Ihre Lieblingsblumen." , "Ben" , "" ));
				}
				else if ( c.GetValue("IsDead") == 2 ) {
					yield return StartCoroutine(c.Says( "#texts0_23210 Das sind Sarahs Lieblingsblumen. Sie hat sie für Danny gekauft." , "Ben" , "" ));
				}
			}
		}
	}
	
	
	/// <summary>
	/// Handles Scene64, where looking into the eyes of the dead can trigger a time jump. A jump for
	/// Sarah ("IsDead" 1) leads to Page4/Scene41, and one for Danny ("IsDead" 2) leads to
	/// Page3/Scene31.
	/// </summary>
	public IEnumerator Scene64Texts (GameObject hit, string action)
	{
		// eyes
		if(hit.transform.name == "Hotspot_64_Eyes")
		{
			// look
			if (action == "look") {
				// sarah
				if ( c.GetValue("IsDead") == 1 ) {
					// Before progress 1100, merely looking into Sarah's eyes already triggers the
					// jump. From 1100, "look" only gives Ben's reflections and the jump needs
					// "use".
					if ( c.GetValue("progress") < 1100 ) {
						c.BeginCutscene("TimeTravel_Sarah");
						yield return StartCoroutine(c.Says( "#texts0_23305 Ihr Augen sind ja offen!" , "Ben" , "" ));
						// Swaps the hotspot's "use" verb for "time" on the live hotspot object
						// found by name.
						c.ChangeManipulation(GameObject.Find("Hotspot_64_Eyes"), "use", false);
						c.ChangeManipulation(GameObject.Find("Hotspot_64_Eyes"), "time", true);
						yield return StartCoroutine(c.Says( "#texts0_23325 Was zum...?" , "Ben" , "" ));
						// The effect finishes before the world state is rewound below, so the
						// reset never shows during the effect.
						yield return StartCoroutine(c.TimeTravelEffect(true,hit.transform.parent.GetComponent<Scene>().spotTimeTravel));
						// Rewinds the death: "IsDead" goes to 0, calendar entries 4 and 5 are
						// erased, and the home, TV, cutscene and coffin flags go back to their
						// pre-funeral values.
						c.SetValue("IsDead",0);
						c.EraseCalendarEntry(4, true);
						c.EraseCalendarEntry(5, true);
						c.SetValue("progTV",0);
						c.SetValue("SarahAtHome",1);
						c.SetValue("playedCutscene41a", 0);
						c.SetValue("HouseTVOn", 1);
						c.SetValue("CoffinOpened", 0);
						// Scene63 and Scene64 are deactivated before the page change.
						c.DeactivateScene("Scene63");
						c.DeactivateScene("Scene64");
						// The page transition is awaited first. Scene42 is deactivated only once
						// Page4 is shown, and then Ben is placed in Scene41.
						yield return StartCoroutine(c.TransitPage(hit.transform.parent.parent.name,"Page4"));
						c.DeactivateScene("Scene42");
						yield return StartCoroutine(c.Transit( GameObject.Find("Scene41"), true ));
					}
					else{
						yield return StartCoroutine(c.Says( "#texts0_23410 Sarah, was geschieht nur mit mir?" , "Ben" , "talking to Sarah's corpse" ));
						yield return StartCoroutine(c.Says( "#texts0_23415 Was ist das für eine Gabe, die mir diese Zeitsprünge ermöglicht?" , "Ben" , "talking to Sarah's corpse" ));
						yield return StartCoroutine(c.Says( "#texts0_23420 Konnte ich das schon immer? Keine Ahnung." , "Ben" , "talking to Sarah's corpse" ));
						yield return StartCoroutine(c.Says( "#texts0_23425 Vor dir habe ich noch niemals einem toten Menschen in die Augen gesehen." , "Ben" , "talking to Sarah's corpse" ));
						yield return StartCoroutine(c.Says( "#texts0_23430 Gut möglich, dass diese Fähigkeit - oder wie auch immer man das nennen will - schon mein ganzes Leben lang in mir steckt." , "Ben" , "talking to Sarah's corpse" ));
					}
				} // sarah
				else if ( c.GetValue("IsDead") == 2 ) {
					yield return StartCoroutine(c.Says( "#texts0_23455 Als würde Danny nur schlafen." , "Ben" , "" ));
				}
			} // look
			
			// use
			else if (action == "use") {
				// sarah
				if ( c.GetValue("IsDead") == 1 ) {
					c.BeginCutscene("TimeTravel_Sarah");
					yield return StartCoroutine(c.Says( "#texts0_23500 Bis gleich, Sarah..." , "Ben" , "" ));
					// Only past progress 1700, for example at 1701 but not at 1700, is
					// "houseSarahPlan" set. That happens before the effect starts.
					if ( c.GetValue("progress") > 1700 ) {
						c.SetValue("houseSarahPlan", 1);
					}
					yield return StartCoroutine(c.TimeTravelEffect(true,hit.transform.parent.GetComponent<Scene>().spotTimeTravel));
					// Each item loss is started without yield, so the items drop in parallel and
					// the code carries on at once. An item not held is skipped.
					if ( c.HasItem("Rag") ) StartCoroutine(c.LooseItem(hit.transform.parent.gameObject,"Rag",true));
					if ( c.HasItem("Carkeys") ) StartCoroutine(c.LooseItem(hit.transform.parent.gameObject,"Carkeys",true));
					if ( c.HasItem("Glue") ) StartCoroutine(c.LooseItem(hit.transform.parent.gameObject,"Glue",true));
					if ( c.HasItem("RepairKit") ) StartCoroutine(c.LooseItem(hit.transform.parent.gameObject,"RepairKit",true));
					// From here on the reset matches the "look" jump, with "RepairKitTaken" also
					// cleared so the kit can be taken again.
					c.SetValue("RepairKitTaken",0);
					c.SetValue("IsDead",0);
					c.EraseCalendarEntry(4, true);
					c.EraseCalendarEntry(5, true);
					c.SetValue("progTV",0);
					c.SetValue("SarahAtHome",1);
					c.SetValue("playedCutscene41a", 0);
					c.SetValue("HouseTVOn", 1);
					c.SetValue("CoffinOpened", 0);
					c.DeactivateScene("Scene63");
					c.DeactivateScene("Scene64");
					yield return StartCoroutine(c.TransitPage(hit.transform.parent.parent.name,"Page4"));
					c.DeactivateScene("Scene42");
					yield return StartCoroutine(c.Transit( GameObject.Find("Scene41"), true ));
				} // sarah
				
				// danny
				else if ( c.GetValue("IsDead") == 2 ) {
					c.BeginCutscene("TimeTravel_Danny2");
					// The farewell line, the half-second pause and the two flags only happen on
					// the first jump from Danny's corpse. Later jumps go straight to the effect.
					if ( c.GetValue("FirstTimeDannysCorpse") != 1 ) {
						yield return StartCoroutine(c.Says( "#texts0_23625 Gleich bist du nie gestorben, Danny..." , "Ben" , "" ));
						yield return new WaitForSeconds (0.5f);
						c.SetValue("FirstTimeDannysCorpse",1);
						// Only stored here. Its value is left for whatever reads it later.
						c.SetValue("PlayCutsceneDannyTT64a",1);
					}
					// The eyes object is shown before the time travel effect starts.
					c.SetDynamicObject(hit.transform.parent.gameObject, "Dannys_Eyes", true, false);
					yield return StartCoroutine(c.TimeTravelEffect(true,hit.transform.parent.GetComponent<Scene>().spotTimeTravel));
					c.SetValue("IsDead",0);
					c.EraseCalendarEntry(4, true);
					c.EraseCalendarEntry(5, true);
					c.SetValue("progTV",0);
					c.SetValue("CoffinOpened", 0);
					// Unlike the Sarah reset, this rewind also clears "GraffitiDemolition" and
					// leaves "SarahAtHome", "HouseTVOn" and the cutscene flag untouched.
					c.SetValue("GraffitiDemolition", 0);
					if ( c.HasItem("Rag") ) StartCoroutine(c.LooseItem(hit.transform.parent.gameObject,"Rag",true));
					if ( c.HasItem("Carkeys") ) StartCoroutine(c.LooseItem(hit.transform.parent.gameObject,"Carkeys",true));
					if ( c.HasItem("Glue") ) StartCoroutine(c.LooseItem(hit.transform.parent.gameObject,"Glue",true));
					if ( c.HasItem("RepairKit") ) StartCoroutine(c.LooseItem(hit.transform.parent.gameObject,"RepairKit",true));
					c.SetValue("RepairKitTaken",0);
					// Danny's jump returns to Page3. The page transition must finish before the
					// transit to Scene31.
					yield return StartCoroutine(c.TransitPage(hit.transform.parent.parent.name,"Page3"));
					yield return StartCoroutine(c.Transit( GameObject.Find("Scene31"), true ));
				} // danny
			} // use
		} // eyes
		
		// corpse
		else if(hit.transform.name == "Hotspot_64_Corpse"){
			if (action == "look") {
				if ( c.GetValue("IsDead") == 1 ) {
					yield return StartCoroutine(c.Says( "#texts0_23725 Ich liebe dich so sehr..." , "Ben" , "" ));
				}
				else if ( c.GetValue("IsDead") == 2 ) {
					yield return StartCoroutine(c.Says( "#texts0_23765 Sarah hat ihm seinen Lieblingstiger mit in den Sarg gelegt." , "Ben" , "" ));
				}
			}
		}
	}
	
	/// <summary>
	/// Entry point for scene-entry cutscenes. It picks one by the name of the scene's parent page
	/// and sets "ClipTime" first.
	/// </summary>
	public IEnumerator OnCutscene( GameObject scene )
	{
		// On Page1, "ClipTime" depends on progress: 1499 gives 120 and 1500 or more gives 210. The
		// other pages use fixed values.
		if (scene.transform.parent.gameObject.name == "Page1") {
			if ( c.GetValue("progress") < 1500 ) {
				c.SetValue("ClipTime",120);
			}
			else{
				c.SetValue("ClipTime",210);
			}
			yield return StartCoroutine(Page1Cutscene(scene));
		}
		
		else if (scene.transform.parent.gameObject.name == "Page2") {
			c.SetValue("ClipTime",214);
			yield return StartCoroutine(Page2Cutscene(scene));
		}
		
		else if (scene.transform.parent.gameObject.name == "Page3") {
			c.SetValue("ClipTime",214);
			yield return StartCoroutine(Page3Cutscene(scene));
		}
		
		else if (scene.transform.parent.gameObject.name == "Page4") {
			c.SetValue("ClipTime",214);
			yield return StartCoroutine(Page4Cutscene(scene));
		}
		
		else if (scene.transform.parent.gameObject.name == "Page5") {
			c.SetValue("ClipTime",214);
			yield return StartCoroutine(Page5Cutscene(scene));
		}
		
		else if (scene.transform.parent.gameObject.name == "Page6") {
			c.SetValue("ClipTime",510);
			yield return StartCoroutine(Page6Cutscene(scene));
		}
		// Runs after every page, and also when the parent name matches none of Page1 to Page6, in
		// which case no ClipTime is set and no cutscene plays.
		c.ClearBubblePos();
		// Buttons are only reactivated when the menu/inventory button is not already shown and no
		// cutscene is still running.
		if (!c.guiControl.menuInvButtonThere && !c.inCutscene) {
			c.guiControl.ActivateButtons(true,false);
		}
	}
	
	/// <summary>
	/// Runs the Page1 scene cutscenes: the game's opening in Scene11, a rewind after Kim's time
	/// travel, waking up tied in Scene12, and first arrivals in Scene14 and Scene15. Each is gated
	/// on exact "progress" values or one-time flags. A scene with no matching branch does nothing.
	/// </summary>
	public IEnumerator Page1Cutscene (GameObject scene )
	{
		if (scene.transform.name == "Scene11") {
			// play from the game's start
			if ( c.GetValue("progress") == 1300 ) {
				// Opening at progress 1300: Ben is shown, the arrival effect plays, and his first
				// thoughts run before any state is set.
				c.SetDynamicObject(scene, "Char_Ben_11_Idle", true, true);
				yield return StartCoroutine(c.TimeTravelEffect(false, null));
				yield return StartCoroutine(c.Thinks( "#texts0_24100 Wo bin ich hier?" , "Ben" , "surprised" ));
				yield return StartCoroutine(c.Says( "#texts0_24105 Hallo?" , "Ben" , ""  ));
				yield return StartCoroutine(c.Shouts( "#texts0_24110 Hallo!?!" , "Ben" , "" ));
				yield return StartCoroutine(c.Thinks( "#texts0_24115 Was ist das für ein Keller?" , "Ben" , "puzzled" ));
				yield return StartCoroutine(c.Thinks( "#texts0_24120 Und was sind das für Geräusche?" , "Ben" , "puzzled" ));
				// Moves progress to 1400 and resets the cellar puzzle state: valves 1 and 4 start
				// moved and valves 2 and 3 do not. It also clears Kim's death and the time travel
				// markers.
				c.SetValue("progress",1400);
				c.SetValue("IsDead",0);
				c.EraseCalendarEntry(5, true);
				c.EraseCalendarEntry(4, true);
				c.SetValue("KimDied",0);
				c.SetValue("HeComes",0);
				c.SetValue("KimIsDead",0);
				c.SetValue("HookAndBowl",0);
				c.SetValue("Valve1Moved",1);
				c.SetValue("Valve2Moved",0);
				c.SetValue("Valve3Moved",0);
				c.SetValue("Valve4Moved",1);
				c.SetValue("LotionTaken",0);
				c.SetValue("BenComesFromKimsTimeTravel",0);
				// Both Scene11 branches close the "TimeTravel_Kim" cutscene.
				c.EndCutscene("TimeTravel_Kim");
			}
			
			// continued from kim's time travel
			else if ( c.GetValue("KimDied") >= 1 && c.GetValue("progress") < 1430 && c.GetValue("BenComesFromKimsTimeTravel") >= 1) {
				c.DeactivateScene("Scene12");
				c.DeactivateScene("Scene13");
				// Rolls progress back to 1410, the value the first Scene12 visit sets, and resets
				// the same cellar state as the opening plus the fire and "MG4Won" flags.
				c.SetValue("progress",1410);
				c.SetValue("HeComes",0);
				c.SetValue("KimIsDead",0);
				c.SetValue("HookAndBowl",0);
				c.SetValue("Valve1Moved",1);
				c.SetValue("Valve2Moved",0);
				c.SetValue("Valve3Moved",0);
				c.SetValue("Valve4Moved",1);
				c.SetValue("LotionTaken",0);
				c.SetValue("WoodIsBurning",0);
				c.SetValue("MG4Won",0);
				c.SetValue("BenComesFromKimsTimeTravel",0);
				// The torture hotspot in Scene12 gets its "talk" verb back and loses "use" and
				// "time".
				c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "use", false);
				c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "talk", true);
				c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "time", false);
				c.SetValue("LookedAtCellarDoor",1);
				c.SetValue("isWoodBurning",0);
				// The cellar door hotspot gets item value 1 again, matching "LookedAtCellarDoor"
				// being set to 1.
				c.ChangeHotspotItem(GameObject.Find("Hotspot_11_DoorLight"),1);
				// Items gained in the rewound time are taken away, started in parallel without
				// waiting.
				if ( c.HasItem("Branding") ) StartCoroutine(c.LooseItem(scene,"Branding",true));
				if ( c.HasItem("Hammer") ) StartCoroutine(c.LooseItem(scene,"Hammer",true));
				if ( c.HasItem("Screwdriver") ) StartCoroutine(c.LooseItem(scene,"Screwdriver",true));
				if ( c.HasItem("Lotion") ) StartCoroutine(c.LooseItem(scene,"Lotion",true));
				c.SetDynamicObject(scene, "Char_Ben_11_Idle", true, true);
				// Here the state is reset before the effect plays, unlike the opening, where the
				// lines come first.
				yield return StartCoroutine(c.TimeTravelEffect(false, null));
				c.EndCutscene("TimeTravel_Kim");
			}
			
		}
		
		
		else if (scene.transform.name == "Scene12") {
			// starting the game
			if ( c.GetValue("progress") <= 1400 ) {
				c.SetDynamicObject(scene, "Char_Ben_12_Idle", true, true);
				yield return StartCoroutine(c.Thinks( "#texts0_24355 Scheiße! Das ist eine Folterkammer." , "Ben" , "to himself" ));
				yield return StartCoroutine(c.Thinks( "#texts0_03175 Willkommen in der Hölle!" , "Ben" , "" ));
				c.SetValue("progress",1410);
			}
			// waking up for the first time here
			else if ( c.GetValue("progress") == 1500 ) {
				// The other cellar scenes are turned off before the fade in from black (3 seconds)
				// and a one second pause that come before the waking lines.
				c.DeactivateScene("Scene11");
				c.DeactivateScene("Scene13");
				yield return StartCoroutine(c.FadeToBlack(false,3.0f));
				yield return new WaitForSeconds (1.0f);
				yield return StartCoroutine(c.Thinks( "#texts0_24395 Scheiße! Was ist passiert?" , "Ben" , "tied" ));
				yield return StartCoroutine(c.Thinks( "#texts0_24400 Oh Gott, mir brummt der Schädel!" , "Ben" , "tied" ));
				yield return StartCoroutine(c.Says( "#texts0_24405 Ist da jemand?" , "Ben" , "tied" ));
				yield return StartCoroutine(c.Shouts( "#texts0_24410 Hey! Was wollen Sie? Wo sind Sie?" , "Ben" , "tied" ));
				yield return StartCoroutine(c.Thinks( "#texts0_24415 Keine Antwort. Wie lange ich wohl ohnmächtig war?" , "Ben" , "tied" ));
				yield return StartCoroutine(c.Thinks( "#texts0_24420 Ich muss hier weg. So schnell wie möglich." , "Ben" , "tied" ));
				yield return StartCoroutine(c.Thinks( "#texts0_24425 Aber zuerst muss ich die Fesseln los werden." , "Ben" , "tied" ));
				// Progress 1550 and the "A_Chains" hotspot state being enabled mark that Ben now
				// has to free himself.
				c.SetValue("progress",1550);
				c.SetHotspotState(GameObject.Find("Scene12"),"A_Chains",true);
				c.EndCutscene("KimFleesFromCellar");
			}
		}
		
		else if (scene.transform.name == "Scene14") {
			// Plays only at progress 1600 and only until "FirstTimeOutOfCellar" is 1, so it runs
			// once.
			if ( c.GetValue("progress") == 1600 && c.GetValue("FirstTimeOutOfCellar") != 1 ) {
				c.BeginCutscene("CellarBenFlee");
				c.SetDynamicObject(scene, "Char_Ben_14_Idle", true, true);
				yield return StartCoroutine(c.Says( "#texts0_24485 Es wird bereits hell!" , "Ben" , "" ));
				yield return StartCoroutine(c.Says( "#texts0_24490 Wo Kim wohl ist? Ich hoffe, sie hat es geschafft davon zu kommen." , "Ben" , "" ));
				c.SetValue("FirstTimeOutOfCellar",1);
				c.EndCutscene("CellarBenFlee");
			}
		}
		
		else if (scene.transform.name == "Scene15") {
			// Same one-shot pattern as Scene14, with its own flag "FirstTimeSomewhereOutside". It
			// closes the "SomewhereOutside" cutscene without opening it here.
			if ( c.GetValue("progress") == 1600 && c.GetValue("FirstTimeSomewhereOutside") != 1 ) {
				c.SetDynamicObject(scene, "Char_Ben_15_Invisible", true, true);
				yield return StartCoroutine(c.Says( "#texts0_24540 Ich bin hier irgendwo außerhalb der Stadt" , "Ben" , "" ));
				yield return StartCoroutine(c.Says( "#texts0_24545 Die Zeit läuft mir davon. Wie komme ich jetzt am schnellsten zurück?" , "Ben" , "" ));
				c.SetValue("FirstTimeSomewhereOutside",1);
				c.EndCutscene("SomewhereOutside");
			}
		}
	}
}
