/*
 * Runs the point-and-click responses for three connected scenes: the house interior (43), the
 * front of the house (44) and the garage (45). Each public coroutine picks a branch by the clicked
 * hotspot's object name and the action string ("look", "use" or "item"), and unmatched names or
 * actions do nothing. The branches then yield on speech, inventory, fade and transition coroutines
 * from `c` and play effects through `sound`. Progress is kept as named integers read and written
 * through c.GetValue/SetValue, so a step taken at one hotspot changes what another hotspot or
 * scene does later. HouseUnderWater is the shared flood sequence, reached from two sink branches.
 */
using System.Collections;
using UnityEngine;

public partial class Texts : MonoBehaviour
{
	/// <summary>
	/// Every branch is a chain of yielded coroutines, so the caller resumes only after the whole
	/// reaction, speech included, has finished.
	/// </summary>
	public IEnumerator Scene43Texts(GameObject hit, string action)
	{
		if (hit.transform.name == "Hotspot_43_Drawer")
		{
			// The number passed to SetBen_Scene43 selects Ben's placement in the scene. The
			// drawer, fridge, rag, pictures, table and exit use 0, while the cupboard and sink use
			// 3.
			SetBen_Scene43(hit.transform.parent.gameObject, 0);
			if (action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_15675 In dieser Kommode befindet sich Dannys Bastelkram.", "Ben", ""));
			}
			else if (action == "use")
			{
				// When progress is exactly 600 the drawer only shows its contents. Any other value
				// can hand out Glue.
				if (c.GetValue("progress") == 600)
				{
					// Sound 53 goes with showing the open cupboard object, and sound 54 with
					// hiding it again at the end.
					sound.PlaySFX(53);
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Cupboard", true, false);
					yield return StartCoroutine(c.Says("#texts0_15710 Hm... Pinsel, Klebstoff, Schere, Papier, Stifte...", "Ben", ""));
					yield return StartCoroutine(c.Says("#texts0_15715 Nichts, was ich gerade bräuchte.", "Ben", ""));
					sound.PlaySFX(54);
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Cupboard", false, false);
				}
				else
				{
					sound.PlaySFX(53);
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Cupboard", true, false);
					// The HasItem check keeps a second Glue from being added once one is carried.
					if (!c.HasItem("Glue"))
					{
						yield return StartCoroutine(c.Says("#texts0_15745 Der Klebstoff könnte nützlich sein.", "Ben", ""));
						yield return StartCoroutine(c.AddItem(hit, "Glue", false));
					}
					else
					{
						yield return StartCoroutine(c.Says("#texts0_15715 Nichts, was ich gerade bräuchte.", "Ben", ""));
					}
					sound.PlaySFX(54);
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Cupboard", false, false);
				}
			}
			else if (action == "item")
			{
				// Using any item here runs the key-hiding sequence. Carkeys leave the inventory,
				// Sarah comes out of the bathroom and leaves for the car, the scene moves to 41
				// where she misses the keys, and the phone-call cutscenes follow.
				c.BeginCutscene("TheCarKeysAreHidden");
				yield return StartCoroutine(c.Says("#texts0_15795 Ich verstecke die Schlüssel in der Kommode.", "Ben", ""));
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Cupboard", true, false);
				yield return StartCoroutine(c.LooseItem(hit, "Carkeys", false));
				sound.PlaySFX(52);
				yield return StartCoroutine(c.Says("#texts0_15805 Das sollte Sarah aufhalten, damit sie nicht in ihren Tod fährt.", "Ben", ""));
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Cupboard", false, false);
				yield return new WaitForSeconds(1f);
				sound.PlaySFX(61);
				// These steps are the same as in HouseUnderWater's Sarah branch: the TV flag is
				// cleared, Sarah is marked as not at home, Scene42 is deactivated and the bathroom
				// light goes off, so the bathroom hotspot no longer offers her.
				c.SetValue("HouseTVOn", 0);
				c.SetValue("SarahAtHome", 0);
				c.DeactivateScene("Scene42");
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_BathroomLight", false, false);
				yield return new WaitForSeconds(0.2f);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Sarah_43_Idle", true, false);
				yield return new WaitForSeconds(0.3f);
				yield return StartCoroutine(c.SaysLeft("#texts0_33285 Ich fahre jetzt los.", "Sarah", ""));
				yield return new WaitForSeconds(0.5f);
				// Transit is awaited before SetBen_Scene41 runs, so Ben is placed in the scene
				// that has just become active. He is set to placement 12 and then, two seconds
				// later, to 0.
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene41"), true));
				SetBen_Scene41(GameObject.Find("Scene41"), 12);
				yield return new WaitForSeconds(2f);
				SetBen_Scene41(GameObject.Find("Scene41"), 0);
				c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Door", true, false);
				yield return new WaitForSeconds(1.5f);
				yield return StartCoroutine(c.Says("#texts0_15820 Ben, hast du irgendwo meinen Autoschlüssel gesehen?", "Sarah", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_15825 Ich dachte du hättest ihn da hin gelegt.", "Ben", "innocent"));
				c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Door", false, false);
				c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle", true, false);
				yield return StartCoroutine(c.Says("#texts0_15830 Dachte ich, aber jetzt ist er weg. Hm.", "Sarah", ""));
				c.SetValue("WhyIsSarahSad", 0);
				yield return StartCoroutine(StartCutscene("TelephoneRing"));
				SetBen_Scene41(GameObject.Find("Scene41"), 4);
				c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_Phone", false, false);
				c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Perkins_41_Invisible", true, true);
				// The key-hiding cutscene is ended before TelephoneDannyDied starts, so the second
				// cutscene does not run inside the first.
				c.EndCutscene("TheCarKeysAreHidden");
				yield return StartCoroutine(StartCutscene("TelephoneDannyDied"));
			}
		}
		else if (hit.transform.name == "Hotspot_43_Fridge")
		{
			SetBen_Scene43(hit.transform.parent.gameObject, 0);
			if (action == "look")
			{
				c.BeginCutscene("LookAtTigerFridge");
				yield return StartCoroutine(c.ExtraPanel("EP_43a", true));
				yield return StartCoroutine(c.Says("#texts0_15895 Große Tiger, kleine Tiger, dicke und dünne Tiger - Dannys Lieblingsmotive.", "Ben", ""));
				// For any whereIsDanny below 5, one of the two signature lines plays and the value
				// becomes 2. For example, 0 gives the first line and 2, 1 gives the second line
				// and 2, and 3 is set back to 2. Values of 5 and above are left unchanged and no
				// extra line plays.
				if (c.GetValue("whereIsDanny") < 5)
				{
					if (c.GetValue("whereIsDanny") != 1)
					{
						yield return StartCoroutine(c.Says("#texts0_15920 Unterschrieben sind die Bilder mit 'Daniel, 2b'.", "Ben", ""));
					}
					else
					{
						yield return StartCoroutine(c.Says("#texts0_15940 Und hier steht auch, was ich wissen muss: 'Daniel, 2b'.", "Ben", ""));
					}
					c.SetValue("whereIsDanny", 2);
				}
				yield return new WaitForSeconds(1f);
				yield return StartCoroutine(c.ExtraPanel("EP_43a", false));
				c.EndCutscene("LookAtTigerFridge");
			}
		}
		else if (hit.transform.name == "Hotspot_43_Rag")
		{
			SetBen_Scene43(hit.transform.parent.gameObject, 0);
			if (action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_15995 Hier liegt ein frisches Geschirrtuch.", "Ben", ""));
			}
			else if (action == "use")
			{
				// The rag can be taken only when progress is not 600 and the kitchen has not
				// flooded. Once KitchenUnderWater is 1, "use" says nothing.
				if (c.GetValue("progress") == 600)
				{
					yield return StartCoroutine(c.Says("#texts0_16030 Es gibt kein Geschirr zum Abtrocknen.", "Ben", ""));
				}
				else if (c.GetValue("KitchenUnderWater") < 1)
				{
					if (!c.HasItem("Rag"))
					{
						sound.PlaySFX(16);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_DishTowel", false, false);
						// Turning the hotspot state off hides the towel's hotspot after pickup.
						// usedRag is reset to 0 because the rag is now in the inventory and not in
						// the drain.
						c.SetHotspotState(hit.transform.parent.gameObject, "Rag", false);
						yield return StartCoroutine(c.AddItem(hit, "Rag", false));
						c.SetValue("usedRag", 0);
						yield return StartCoroutine(c.Says("#texts0_16065 Und was mach ich jetzt damit?", "Ben", ""));
					}
					else
					{
						yield return StartCoroutine(c.Says("#texts0_16105 Ich hab schon ein Geschirrtuch.", "Ben", ""));
					}
				}
			}
		}
		else if (hit.transform.name == "Hotspot_43_Cupboard")
		{
			SetBen_Scene43(hit.transform.parent.gameObject, 3);
			if (action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_16155 Hab ich selbst angebracht.", "Ben", ""));
			}
			else if (action == "use")
			{
				sound.PlaySFX(53);
				yield return StartCoroutine(c.Says("#texts0_16175 Sauberes Geschirr, Gläser und Schalen.", "Ben", ""));
				sound.PlaySFX(54);
			}
		}
		else if (hit.transform.name == "Hotspot_43_Sink")
		{
			SetBen_Scene43(hit.transform.parent.gameObject, 3);
			if (action == "look")
			{
				// usedSinkWater works as the faucet-running flag: 1 means the water is on.
				if (c.GetValue("usedSinkWater") == 1)
				{
					yield return StartCoroutine(c.Says("#texts0_16225 Das Wasser läuft.", "Ben", ""));
				}
				else
				{
					yield return StartCoroutine(c.Says("#texts0_16245 Ein ganz normale Spüle.", "Ben", ""));
					yield return StartCoroutine(c.Says("#texts0_16250 Der Wasserhahn ist zu - wie er es sein soll, wenn keiner abwäscht.", "Ben", ""));
				}
			}
			else if (action == "use")
			{
				// usedRag below 1 means the drain is open, so "use" just toggles the faucet and
				// flips usedSinkWater. With the drain plugged (usedRag 1), turning the tap floods
				// the house instead.
				if (c.GetValue("usedRag") < 1)
				{
					c.BeginCutscene("TurnFaucetOn");
					if (c.GetValue("usedSinkWater") != 1)
					{
						sound.PlaySFX(56);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Faucet", true, false);
						yield return StartCoroutine(c.Says("#texts0_16310 Das Wasser ist jetzt an und läuft ab.", "Ben", ""));
						c.SetValue("usedSinkWater", 1);
					}
					else
					{
						// Turning the faucet off stops the effect started by PlaySFX(56) when it
						// was turned on.
						sound.StopSFX(false);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Faucet", false, false);
						yield return StartCoroutine(c.Says("#texts0_16340 Wasserhahn ist zu.", "Ben", ""));
						c.SetValue("usedSinkWater", 0);
					}
					c.EndCutscene("TurnFaucetOn");
				}
				else
				{
					// This short cutscene is ended before HouseUnderWater opens its own, so the
					// two are not nested.
					c.BeginCutscene("TurnFaucetOn");
					yield return new WaitForSeconds(1f);
					c.EndCutscene("TurnFaucetOn");
					yield return StartCoroutine(HouseUnderWater(hit, action));
				}
			}
			else if (action == "item")
			{
				// The order of the two steps does not matter. Plugging first stores the rag
				// (usedRag 1) and the later faucet use floods. Turning the water on first means
				// the rag goes straight in and floods here.
				if (c.GetValue("usedSinkWater") < 1)
				{
					if (c.GetValue("usedRag") < 1)
					{
						yield return StartCoroutine(c.Says("#texts0_16415 Ich verstopfe den Abfluss, aber ohne Wasser keine Überschwemmung.", "Ben", ""));
						sound.PlaySFX(19);
						// The rag is removed from the inventory before usedRag is set, so the
						// drain state matches the inventory when the line returns.
						yield return StartCoroutine(c.LooseItem(hit, "Rag", false));
						c.SetValue("usedRag", 1);
					}
					else
					{
						yield return StartCoroutine(c.Says("#texts0_16440 Der Abfluss ist schon verstopft.", "Ben", ""));
					}
				}
				else
				{
					sound.PlaySFX(19);
					yield return StartCoroutine(c.LooseItem(hit, "Rag", false));
					yield return StartCoroutine(HouseUnderWater(hit, action));
				}
			}
		}
		else if (hit.transform.name == "Hotspot_43_Phone")
		{
			if (action == "look")
			{
				SetBen_Scene43(hit.transform.parent.gameObject, 0);
				yield return StartCoroutine(UseHousePhone(action, hit.transform.parent.gameObject));
			}
			else if (action == "use")
			{
				// The 600 case and every progress value below 1100 make the same plain
				// UseHousePhone call. Only values of 1100 and above play the ringing sequence.
				if (c.GetValue("progress") == 600)
				{
					SetBen_Scene43(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(UseHousePhone(action, hit.transform.parent.gameObject));
				}
				else if (c.GetValue("progress") < 1100)
				{
					SetBen_Scene43(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(UseHousePhone(action, hit.transform.parent.gameObject));
				}
				else
				{
					SetBen_Scene43(hit.transform.parent.gameObject, 0);
					// The phone object is hidden and the ring and pickup sounds play. Before
					// UseHousePhone runs, the invisible caller chosen by SarahAtHome is enabled:
					// Perkins when she is home, otherwise Sarah.
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Phone", false, false);
					sound.PlaySFX(58);
					yield return new WaitForSeconds(2.5f);
					SetBen_Scene43(hit.transform.parent.gameObject, 2);
					sound.PlaySFX(43);
					yield return new WaitForSeconds(2f);
					if (c.GetValue("SarahAtHome") == 1)
					{
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Perkins_43_Invisible", true, false);
					}
					else
					{
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Sarah_43_InvisiblePhone", true, false);
					}
					yield return StartCoroutine(UseHousePhone(action, hit.transform.parent.gameObject));
				}
			}
		}
		else if (hit.transform.name == "Hotspot_43_Pictures")
		{
			SetBen_Scene43(hit.transform.parent.gameObject, 0);
			if (action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_16655 Bilder von unserer kleinen Familie.", "Ben", ""));
				yield return StartCoroutine(c.Says("#texts0_16660 Der erste Sommer mit Danny am Meer.", "Ben", ""));
				yield return StartCoroutine(c.Says("#texts0_16665 Er hatte solche Angst vor den Krabben.", "Ben", ""));
			}
		}
		else if (hit.transform.name == "Hotspot_43_Bathroom")
		{
			if (action == "look")
			{
				SetBen_Scene43(hit.transform.parent.gameObject, 0);
				yield return StartCoroutine(c.Says("#texts0_16705 Unser Badezimmer hat eine Glastür.", "Ben", ""));
				if (c.GetValue("SarahAtHome") == 1)
				{
					SetBen_Scene43(hit.transform.parent.gameObject, 1);
					yield return StartCoroutine(c.Says("#texts0_16720 Sarah duscht gerade.", "Ben", ""));
				}
			}
			else if (action == "use")
			{
				// BenTalkingWithBathroom is set before the dialog starts. StartDialog is not
				// yielded, so this coroutine returns while the conversation is still running.
				if (c.GetValue("SarahAtHome") == 1)
				{
					c.SetValue("BenTalkingWithBathroom", 1);
					SetBen_Scene43(hit.transform.parent.gameObject, 1);
					StartCoroutine(StartDialog("Hotspot_43_Bathroom"));
				}
				else
				{
					SetBen_Scene43(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Says("#texts0_16785 Sarah ist nicht da.", "Ben", ""));
				}
			}
		}
		else if (hit.transform.name == "Hotspot_43_Table")
		{
			SetBen_Scene43(hit.transform.parent.gameObject, 0);
			// Every action on the table, not just "look", is passed on to LookAtSarahsCalendar.
			yield return StartCoroutine(LookAtSarahsCalendar(action));
		}
		else if (hit.transform.name == "Hotspot_43_Exit")
		{
			SetBen_Scene43(hit.transform.parent.gameObject, 0);
			if (action == "use")
			{
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene41"), true));
			}
		}
	}

	/// <summary>
	/// Shows the running faucet and water and sets KitchenUnderWater to 1, which stops the rag
	/// being taken again. If Sarah is home, she reacts, the faucet and sink flags are cleared
	/// behind a fade, and the phone-call cutscenes follow. Otherwise the cutscene simply ends with
	/// the kitchen left flooded and usedRag and usedSinkWater unchanged.
	/// </summary>
	private IEnumerator HouseUnderWater(GameObject hit, string action)
	{
		c.BeginCutscene("HouseUnderWater");
		c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Faucet", true, false);
		sound.PlaySFX(57);
		yield return new WaitForSeconds(0.5f);
		yield return StartCoroutine(c.Thinks("#texts0_16905 Das wird ne Sauerei...", "Ben", ""));
		SetBen_Scene43(hit.transform.parent.gameObject, 0);
		yield return new WaitForSeconds(0.5f);
		c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Water", true, false);
		c.SetValue("KitchenUnderWater", 1);
		if (c.GetValue("SarahAtHome") == 1)
		{
			yield return new WaitForSeconds(0.5f);
			sound.PlaySFX(61);
			c.SetValue("HouseTVOn", 0);
			c.DeactivateScene("Scene42");
			c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_BathroomLight", false, false);
			yield return new WaitForSeconds(0.2f);
			c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Sarah_43_Idle", true, false);
			yield return new WaitForSeconds(0.3f);
			yield return StartCoroutine(c.SaysLeft("#texts0_16915 Herrje, alles nass! Ben! Wieso stehst du da rum und tust nichts? Hol einen Eimer, na los!", "Sarah", ""));
			yield return StartCoroutine(c.Says("#texts0_16920 Ja.", "Ben", ""));
			yield return StartCoroutine(c.SaysLeft("#texts0_16925 Jetzt kann ich Danny nicht abholen...", "Sarah", ""));
			// The state is reset while the screen is black: the faucet object is hidden and
			// usedRag, usedSinkWater and WhyIsSarahSad are set to 0. The fade back in then shows
			// the sink already reset.
			yield return StartCoroutine(c.FadeToBlack(true, 1.5f));
			yield return new WaitForSeconds(1f);
			c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Faucet", false, false);
			c.SetValue("usedRag", 0);
			c.SetValue("usedSinkWater", 0);
			c.SetValue("WhyIsSarahSad", 0);
			yield return StartCoroutine(c.FadeToBlack(false, 1.5f));
			yield return StartCoroutine(StartCutscene("TelephoneRing"));
			SetBen_Scene43(hit.transform.parent.gameObject, 2);
			c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Phone", false, false);
			c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Perkins_43_Invisible", true, true);
			// As in the key-hiding sequence, this cutscene is closed before TelephoneDannyDied
			// starts.
			c.EndCutscene("HouseUnderWater");
			yield return StartCoroutine(StartCutscene("TelephoneDannyDied"));
		}
		else
		{
			c.EndCutscene("HouseUnderWater");
		}
	}

	/// <summary>
	/// Outside the house, no Ben placement call is made before these reactions.
	/// </summary>
	public IEnumerator Scene44Texts(GameObject hit, string action)
	{
		if (hit.transform.name == "Hotspot_44_FrontDoor")
		{
			if (action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_17010 Die Tür zu unserem Haus.", "Ben", ""));
			}
			else if (action == "use")
			{
				// The "going back in" line plays only on the first use. HouseTVOn is cleared on
				// every use before the move to Scene41.
				if (c.GetValue("LookedAtEntrance") != 1)
				{
					yield return StartCoroutine(c.Says("#texts0_17040 Ich geh wieder rein.", "Ben", ""));
					c.SetValue("LookedAtEntrance", 1);
				}
				c.SetValue("HouseTVOn", 0);
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene41"), true));
			}
		}
		else if (hit.transform.name == "Hotspot_44_House")
		{
			if (action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_17095 Sarah und ich haben das Haus kurz nach Dannys Geburt gekauft.", "Ben", ""));
				yield return StartCoroutine(c.Says("#texts0_17100 Vorher lebten wir in einem kleinen Appartment in der Stadt.", "Ben", ""));
			}
		}
		else if (hit.transform.name == "Hotspot_44_FrontCar")
		{
			if (action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_17145 Als Danny in den Kindergarten gekommen ist, haben wir uns diesen Wagen zugelegt.", "Ben", ""));
			}
			else if (action == "use")
			{
				// Below progress 1750 the car is locked, and at exactly 600 Ben adds that he is
				// staying home. At 1750 or above he states the goal, and adds that the key is
				// missing unless Carkeys is held.
				if (c.GetValue("progress") < 1750)
				{
					yield return StartCoroutine(c.Says("#texts0_17200 Das Auto ist verschlossen.", "Ben", ""));
					if (c.GetValue("progress") == 600)
					{
						yield return StartCoroutine(c.Says("#texts0_17220 Aber ich wollte ja eh heute zuhause bleiben.", "Ben", ""));
					}
				}
				else
				{
					yield return StartCoroutine(c.Says("#texts0_17245 Mit dem Auto käme ich rechtzeitig zum Drachenfest.", "Ben", ""));
					if (!c.HasItem("Carkeys"))
					{
						yield return StartCoroutine(c.Says("#texts0_17260 Fehlt nur der Schlüssel.", "Ben", ""));
					}
				}
			}
			else if (action == "item")
			{
				// Using an item on the car starts the FrontCarKeys dialog without waiting for it.
				StartCoroutine(StartDialog("FrontCarKeys"));
			}
		}
		else if (hit.transform.name == "Hotspot_44_Garage")
		{
			if (action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_17325 In der Garage steht mein Motorrad.", "Ben", ""));
			}
			else if (action == "use")
			{
				// The garage door sound is started before the transition to Scene45.
				sound.PlaySFX(63);
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene45"), true));
			}
		}
		else if (hit.transform.name == "Hotspot_44_Garden")
		{
			if (action == "look")
			{
				if (c.GetValue("progress") == 600)
				{
					yield return StartCoroutine(c.Says("#texts0_17400 Ich könnte mal wieder den Rasen mähen.", "Ben", ""));
					yield return StartCoroutine(c.Says("#texts0_17405 Aber nicht heute.", "Ben", ""));
				}
				else
				{
					yield return StartCoroutine(c.Says("#texts0_17425 Sarah wollte gern ein Haus mit Garten haben. Für Danny.", "Ben", "bit sad"));
				}
			}
		}
		else if (hit.transform.name == "Hotspot_44_Sky" && action == "look")
		{
			yield return StartCoroutine(c.Says("#texts0_17465 Der Wind frischt auf.", "Ben", ""));
			if (c.GetValue("progress") == 600)
			{
				yield return StartCoroutine(c.Says("#texts0_17485 Das richtige Wetter um zuhause zu bleiben.", "Ben", ""));
			}
		}
	}

	public IEnumerator Scene45Texts(GameObject hit, string action)
	{
		// Char_Ben_45_Invisible is enabled for every hotspot in the garage before the branch is
		// chosen.
		c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_45_Invisible", true, false);
		if (hit.transform.name == "Hotspot_45_Bike")
		{
			if (action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_17550 Mein Motorrad. Kaputt, aber reparierbar.", "Ben", ""));
			}
			else if (action == "use")
			{
				// Below progress 1700 the bike is only explained. After that, bikeFixed picks
				// between the broken-hose lines, which vary with FirstTimeBikeUsed, and the ride
				// to the accident.
				if (c.GetValue("progress") < 1700)
				{
					yield return StartCoroutine(c.Says("#texts0_17585 Mein Motorrad steht schon seit ein paar Wochen in der Garage.", "Ben", ""));
					yield return StartCoroutine(c.Says("#texts0_17590 Der Benzinschlauch hat ein Loch und bisher hatte ich keinen Grund ihn zu reparieren.", "Ben", ""));
				}
				else if (c.GetValue("bikeFixed") != 1)
				{
					if (c.GetValue("FirstTimeBikeUsed") < 1)
					{
						yield return StartCoroutine(c.Says("#texts0_17630 Damit bin ich wesentlich schneller und wendiger.", "Ben", ""));
						yield return StartCoroutine(c.Says("#texts0_17635 Dumm nur, dass der Benzinschlauch nen Loch hat.", "Ben", ""));
					}
					else
					{
						yield return StartCoroutine(c.Says("#texts0_17655 Der Benzinschlauch ist wieder kaputt.", "Ben", ""));
						yield return StartCoroutine(c.Says("#texts0_17660 Ich hatte ihn in der anderen Zeitlinie repariert.", "Ben", ""));
					}
				}
				else
				{
					yield return StartCoroutine(c.Says("#texts0_17685 Der Unfall müsste bereits stattgefunden haben.", "Ben", ""));
					yield return StartCoroutine(c.Says("#texts0_17690 Ich fahre direkt zur Unfallstelle und werde versuchen, Zeit zu gewinnen.", "Ben", ""));
					// The ride sets IsDead and rewrites the calendar. It clears bikeFixed and
					// RepairKitTaken and sets FirstTimeBikeUsed, so a later use gets the "hose
					// broken again" lines until the bike is repaired once more.
					sound.PlaySFX(64);
					c.SetValue("IsDead", 1);
					c.EraseCalendarEntry(2, false);
					c.EraseCalendarEntry(3, false);
					c.EraseCalendarEntry(5, true);
					c.ShowCalendarEntry(4, true);
					c.EraseCalendarEntry(4, false);
					c.SetValue("bikeFixed", 0);
					c.SetValue("RepairKitTaken", 0);
					c.SetValue("BenComesFromAnOtherPageThanPage5", 1);
					c.SetValue("BenArrivesWithHisBike", 1);
					c.SetValue("FirstTimeBikeUsed", 1);
					// The page transition takes the name of the hotspot's grandparent object as
					// the page being left. Scenes 54 and 55 are deactivated unless sawTheDragon is
					// 1, and then the view moves to Scene53.
					yield return StartCoroutine(c.TransitPage(hit.transform.parent.parent.name, "Page5"));
					if (c.GetValue("sawTheDragon") != 1)
					{
						c.DeactivateScene("Scene54");
						c.DeactivateScene("Scene55");
					}
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene53"), true));
				}
			}
			else if (action == "item")
			{
				// Below progress 1700 the repair runs without checking the inventory. The Glue
				// removal is not yielded, so it overlaps the 0.8 second wait and the RepairKit
				// removal.
				if (c.GetValue("progress") < 1700)
				{
					c.BeginCutscene("BikeFinallyRepaired");
					StartCoroutine(c.LooseItem(hit, "Glue", false));
					yield return new WaitForSeconds(0.8f);
					yield return StartCoroutine(c.LooseItem(hit, "RepairKit", false));
					yield return StartCoroutine(c.FadeToBlack(true, 1f));
					sound.PlaySFX(33);
					yield return new WaitForSeconds(1f);
					yield return StartCoroutine(c.FadeToBlack(false, 3f));
					yield return StartCoroutine(c.Says("#texts0_17865 Der Kleber ist trocken. Die Benzinzufuhr ist gesichert.", "Ben", ""));
					c.SetValue("bikeFixed", 1);
					c.EndCutscene("BikeFinallyRepaired");
					// In this early branch, when Sarah is home, bikeFixed is set back to 0 right
					// after the cutscene and HouseSarahSearchedBen starts.
					if (c.GetValue("SarahAtHome") == 1)
					{
						c.SetValue("bikeFixed", 0);
						yield return StartCoroutine(StartCutscene("HouseSarahSearchedBen"));
					}
				}
				else if (!c.HasItem("RepairKit"))
				{
					if (c.HasItem("Glue"))
					{
						yield return StartCoroutine(c.Says("#texts0_17810 Den Kleber hab ich, fehlt aber noch Flickzeug.", "Ben", ""));
					}
				}
				else if (!c.HasItem("Glue"))
				{
					yield return StartCoroutine(c.Says("#texts0_17845 Der Kleber vom Flickzeug ist unbrauchbar. Ich brauche erst neuen.", "Ben", ""));
				}
				else
				{
					c.BeginCutscene("BikeFinallyRepaired");
					StartCoroutine(c.LooseItem(hit, "Glue", false));
					yield return new WaitForSeconds(0.8f);
					yield return StartCoroutine(c.LooseItem(hit, "RepairKit", false));
					yield return StartCoroutine(c.FadeToBlack(true, 1f));
					sound.PlaySFX(33);
					yield return new WaitForSeconds(1f);
					yield return StartCoroutine(c.FadeToBlack(false, 3f));
					yield return StartCoroutine(c.Says("#texts0_17865 Der Kleber ist trocken. Die Benzinzufuhr ist gesichert.", "Ben", ""));
					c.SetValue("bikeFixed", 1);
					// Here, if Sarah is home, she leaves in the car: SarahAtHome becomes 0 and the
					// car object is hidden. Unlike the early branch, bikeFixed stays 1 and the
					// cutscene ends only after her departure.
					if (c.GetValue("SarahAtHome") == 1)
					{
						c.DeactivateScene("Scene42");
						c.SetDynamicObject(GameObject.Find("Scene44"), "Char_Sarah_45_Invisible", true, true);
						yield return StartCoroutine(c.Shouts("#texts0_29500 Ben?", "Sarah", ""));
						sound.PlaySFX(26);
						yield return new WaitForSeconds(0.5f);
						yield return StartCoroutine(c.Shouts("#texts0_33285 Ich fahre jetzt los.", "Sarah", ""));
						c.SetValue("SarahAtHome", 0);
						sound.PlaySFX(74);
						c.SetDynamicObject(GameObject.Find("Scene44"), "Obj_44_CarThere", false, false);
						yield return new WaitForSeconds(2f);
						yield return StartCoroutine(c.Thinks("#texts0_29525 Das ist ihr Tod...", "Ben", "sad"));
					}
					c.EndCutscene("BikeFinallyRepaired");
				}
			}
		}
		else if (hit.transform.name == "Hotspot_45_Glue")
		{
			if (action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_17925 Das ist nur ein kleiner Teil meines Werkzeugs.", "Ben", ""));
				yield return StartCoroutine(c.Says("#texts0_17930 Das meiste habe ich in meiner Werkstatt.", "Ben", ""));
			}
			else if (action == "use")
			{
				// The kit can be taken while none is held. RepairKitTaken is set to 1 here and
				// cleared again when the bike is ridden.
				if (!c.HasItem("RepairKit"))
				{
					yield return StartCoroutine(c.Says("#texts0_17950 Flickzeug... aber der Klebstoff ist komplett vertrocknet.", "Ben", ""));
					c.SetValue("RepairKitTaken", 1);
					yield return StartCoroutine(c.AddItem(hit, "RepairKit", false));
				}
				else
				{
					yield return StartCoroutine(c.Says("#texts0_15715 Nichts, was ich gerade bräuchte.", "Ben", ""));
				}
			}
		}
		else if (hit.transform.name == "Hotspot_45_Stuff")
		{
			if (action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_17925 Das ist nur ein kleiner Teil meines Werkzeugs.", "Ben", ""));
				yield return StartCoroutine(c.Says("#texts0_17930 Das meiste habe ich in meiner Werkstatt.", "Ben", ""));
			}
		}
		else if (hit.transform.name == "Hotspot_45_Exit" && action == "use")
		{
			// Leaving the garage returns to the front of the house in Scene44.
			yield return StartCoroutine(c.Transit(GameObject.Find("Scene44"), true));
		}
	}
}
