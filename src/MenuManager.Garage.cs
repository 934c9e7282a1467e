/*
 * Runs the garage screen of the menu, keeping its state in PlayerPrefs: the shown car (CarToShow,
 * 1 to 5), the ownership flags Car1 to Car5, ChosenCar, the shared Coin and Oil balances, and each
 * car's CarNDuration and CarNTexture values. Button handlers change those keys, spending coins on
 * oil refills, repairs and purchases. They then call the private Update methods, which redraw the
 * bars, colour swatch, coin label and car models from the stored values. A refused action plays a
 * negative sound and opens a popup that closes itself three seconds later. Opening a menu hides
 * the banner ad, and returning to the main menu shows it again.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class MenuManager : MonoBehaviour
{
    //PRIVATE FUNCTIONS
    #region PRIVATE FUNCTIONS

    //Matches the visual car with the show number
    private void VisibleCarToShow()
    {
        // Only CarToShow values 1 to 5 match a case. Any other value leaves the models, the lock
        // image and ChosenCar exactly as they were.
        switch (PlayerPrefs.GetInt("CarToShow"))
        {
            // Each case shows exactly one of the five models and hides the other four. Only an
            // owned car becomes ChosenCar, so browsing past a locked car keeps the previous
            // choice. For example, with CarToShow 3 and Car3 at 0, model 3 is shown under the lock
            // and ChosenCar stays at whatever it held, such as 1.
            case 1:
                visual1.SetActive(true);
                visual2.SetActive(false);
                visual3.SetActive(false);
                visual4.SetActive(false);
                visual5.SetActive(false);
                // PlayerPrefs.GetInt returns 0 for a key that was never written, so a car with no
                // stored flag is treated as locked here.
                if (PlayerPrefs.GetInt("Car1") == 1)
                {
                    PlayerPrefs.SetInt("ChosenCar", 1);
                    lockImage.SetActive(false);
                }
                else
                {
                    lockImage.SetActive(true);
                }
                break;
            case 2:
                visual1.SetActive(false);
                visual2.SetActive(true);
                visual3.SetActive(false);
                visual4.SetActive(false);
                visual5.SetActive(false);
                if (PlayerPrefs.GetInt("Car2") == 1)
                {
                    PlayerPrefs.SetInt("ChosenCar", 2);
                    lockImage.SetActive(false);
                }
                else
                {
                    lockImage.SetActive(true);
                }
                break;

            case 3:
                visual1.SetActive(false);
                visual2.SetActive(false);
                visual3.SetActive(true);
                visual4.SetActive(false);
                visual5.SetActive(false);
                if (PlayerPrefs.GetInt("Car3") == 1)
                {
                    PlayerPrefs.SetInt("ChosenCar", 3);
                    lockImage.SetActive(false);
                }
                else
                {
                    lockImage.SetActive(true);
                }
                break;

            case 4:
                visual1.SetActive(false);
                visual2.SetActive(false);
                visual3.SetActive(false);
                visual4.SetActive(true);
                visual5.SetActive(false);
                if (PlayerPrefs.GetInt("Car4") == 1)
                {
                    PlayerPrefs.SetInt("ChosenCar", 4);
                    lockImage.SetActive(false);
                }
                else
                {
                    lockImage.SetActive(true);
                }
                break;

            case 5:
                visual1.SetActive(false);
                visual2.SetActive(false);
                visual3.SetActive(false);
                visual4.SetActive(false);
                visual5.SetActive(true);
                if (PlayerPrefs.GetInt("Car5") == 1)
                {
                    PlayerPrefs.SetInt("ChosenCar", 5);
                    lockImage.SetActive(false);
                }
                else
                {
                    lockImage.SetActive(true);
                }
                break;
        }
    }

    //Button function that redirect to main menu
    public void BackToMainMenu()
    {
        // The click sound plays before the menu change, as in OpenMenu.
        PlayClick();
        menuState = MenuStates.MainMenu;
        CheckMenuState();
        // Within this file this is the only place the banner is shown again, pairing with the Hide
        // call in OpenMenu.
        bannerView.Show();
    }

    //Button function that opens a menu, given its MenuStates number
    public void OpenMenu(int state)
    {
        PlayClick();
        // The banner is hidden off the main menu; BackToMainMenu shows it again.
        bannerView.Hide();
        // The cast accepts any int without checking it, so each button that calls this must pass a
        // number that matches a MenuStates member.
        menuState = (MenuStates)state;
        CheckMenuState();
    }


    //Refill the oil bar
    public void OilRefill()
    {
        // The price is 3 coins for each missing unit of oil. For example, Oil 70 gives (100 - 70)
        // * 3 = 90 coins. It is computed before the fullness check, so at Oil 100 it is 0 and goes
        // unused.
        var fuelToFull = (100 - PlayerPrefs.GetInt("Oil")) * 3;

        // Oil at 100 or above takes the "already full" branch, so a zero or negative price is
        // never charged.
        if (PlayerPrefs.GetInt("Oil") < 100)
        {
            // A balance equal to the price pays and leaves 0 coins. The tank is always filled to
            // 100 in one go, with no partial refill when coins fall short.
            if (PlayerPrefs.GetInt("Coin") >= fuelToFull)
            {
                PlayPositive();
                // The coins are deducted first and then Oil is set to 100. Both writes happen only
                // in this branch, so a refused refill changes neither key.
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - fuelToFull);
                PlayerPrefs.SetInt("Oil", 100);
            }
            else
            {
                PlayNegative();
                // The "coin" type gives the popup the coin icon. Failures on a full tank pass
                // "null" instead, which hides the icon.
                ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
            }
        }
        else
        {
            PlayNegative();
            ShowNegativeInfo("IT IS ALREADY FULL!", "null");
        }

        // Both labels are redrawn on every path, including the refusals, so they always match the
        // stored values afterwards.
        UpdateOilSprites();
        UpdateCoinText();
    }

    //Info popups when an action is refused
    private void ShowNegativeInfo(string _text, string _type)
    {
        // The text is found by walking the child names Panel, Image and Text on every call.
        // Renaming or moving those objects in the hierarchy breaks this lookup.
        negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Text").GetComponent<Text>().text = _text;
        // The icon sprites load by path from a Resources folder named NegativeInfo. Both "null"
        // and any unknown type make the icon fully transparent, and the sprite it held before
        // stays assigned.
        switch (_type)
        {
            // Each icon case sets the tint back to black as well as the sprite. This is needed
            // because a previous "null" popup may have left the icon transparent.
            case "coin":
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>()
                    .sprite = Resources.Load<Sprite>("NegativeInfo/coinError");
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>()
                    .color = Color.black;
                break;
            case "damage":
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>()
                    .sprite = Resources.Load<Sprite>("NegativeInfo/damageError");
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>()
                    .color = Color.black;
                break;
            case "level":
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>()
                    .sprite = Resources.Load<Sprite>("NegativeInfo/levelError");
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>()
                    .color = Color.black;
                break;
            case "oil":
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>()
                    .sprite = Resources.Load<Sprite>("NegativeInfo/oilError");
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>()
                    .color = Color.black;
                break;
            // This matches the literal text "null", not a null reference. Passing an actual null
            // string reaches the default case, which has the same effect.
            case "null":
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>()
                  .color = Color.clear;
                break;
            default:
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>()
                   .color = Color.clear;
                break;
        }
        // The popup is activated only after its text and icon are set, so it never appears with
        // stale content.
        negativeInfo.SetActive(true);
        // Invoke looks the method up by name, so renaming CloseNegativeInfo silently stops the
        // popup from closing after 3 seconds. An earlier popup's close is cancelled first.
        CancelInvoke("CloseNegativeInfo");
        Invoke("CloseNegativeInfo", 3f);
    }

    //Close the negativeinfo popups
    private void CloseNegativeInfo()
    {
        // Nothing in this file calls this method directly. It runs only through the by-name Invoke
        // in ShowNegativeInfo.
        negativeInfo.SetActive(false);
    }

    //Update the graph of oil bar
    private void UpdateOilSprites()
    {
        if (PlayerPrefs.GetInt("Oil") < 100)
        {
            // The label uses the same formula as the price in OilRefill, so it shows exactly what
            // a refill would cost. For example, Oil 70 shows " + 90".
            fuelText.text = " + " + (100 - PlayerPrefs.GetInt("Oil")) * 3;
        }
        else
        {
            fuelText.text = " FULL";
        }

        oilStatus.text = PlayerPrefs.GetInt("Oil") + "/100";
        // Below 10 the bar switches to its warning look. Oil 9 gives red text on a translucent
        // white background, while Oil 10 gives white text on opaque black.
        if (PlayerPrefs.GetInt("Oil") < 10)
        {
            // An alpha of 132 out of 255 makes the background roughly half transparent.
            oilStatusImage.color = new Color32(255, 255, 255, 132);
            oilStatus.color = Color.red;
        }
        else
        {
            oilStatusImage.color = new Color32(0, 0, 0, 255);
            oilStatus.color = Color.white;
        }
    }

    //Update the graph of damage bar of the shown car
    private void UpdateDamageBar()
    {
        // Same formula as the price in DamageRepair, and the same warning below 10 as the oil bar.
        var duration = CarDuration(PlayerPrefs.GetInt("CarToShow"));
        // If CarToShow is outside 1 to 5, CarDuration returns 0. The bar then shows " + 300" and a
        // red "0/100".
        if (duration < 100)
        {
            serviceText.text = " + " + (100 - duration) * 3;
        }
        else
        {
            serviceText.text = " FULL";
        }

        damageStatus.text = duration + "/100";
        if (duration < 10)
        {
            damageStatusImage.color = new Color32(255, 255, 255, 132);
            damageStatus.color = Color.red;
        }
        else
        {
            damageStatusImage.color = new Color32(0, 0, 0, 255);
            damageStatus.color = Color.white;
        }
    }

    //Durability of a car, from its CarNDuration key
    private int CarDuration(int car)
    {
        // Car numbers outside 1 to 5 fall to the default case and return 0, just as a missing key
        // does.
        switch (car)
        {
            case 1:
                return PlayerPrefs.GetInt("Car1Duration");
            case 2:
                return PlayerPrefs.GetInt("Car2Duration");
            case 3:
                return PlayerPrefs.GetInt("Car3Duration");
            case 4:
                return PlayerPrefs.GetInt("Car4Duration");
            case 5:
                return PlayerPrefs.GetInt("Car5Duration");
            default:
                return 0;
        }
    }

    //Paint both parts of each car with its colour
    private void UpdateCarTexture()
    {
        // Every car is repainted, not only the shown one, and both renderers of each model get the
        // same colour. Each stored texture value must be a valid index into carColors.
        // ChangeColorLeft keeps it between 0 and 12, so carColors needs at least 13 entries.
        visual1renderer[0].material.color = carColors[PlayerPrefs.GetInt("Car1Texture")];
        visual1renderer[1].material.color = carColors[PlayerPrefs.GetInt("Car1Texture")];
        visual2renderer[0].material.color = carColors[PlayerPrefs.GetInt("Car2Texture")];
        visual2renderer[1].material.color = carColors[PlayerPrefs.GetInt("Car2Texture")];
        visual3renderer[0].material.color = carColors[PlayerPrefs.GetInt("Car3Texture")];
        visual3renderer[1].material.color = carColors[PlayerPrefs.GetInt("Car3Texture")];
        visual4renderer[0].material.color = carColors[PlayerPrefs.GetInt("Car4Texture")];
        visual4renderer[1].material.color = carColors[PlayerPrefs.GetInt("Car4Texture")];
        visual5renderer[0].material.color = carColors[PlayerPrefs.GetInt("Car5Texture")];
        visual5renderer[1].material.color = carColors[PlayerPrefs.GetInt("Car5Texture")];
    }

    //Show the shown car's colour on the colour swatch
    private void UpdateColorSprites()
    {
        // CarToShow values outside 1 to 5 leave the swatch colour unchanged.
        switch (PlayerPrefs.GetInt("CarToShow"))
        {
            case 1:
                carColorImage.color = carColors[PlayerPrefs.GetInt("Car1Texture")];
                break;
            case 2:
                carColorImage.color = carColors[PlayerPrefs.GetInt("Car2Texture")];
                break;
            case 3:
                carColorImage.color = carColors[PlayerPrefs.GetInt("Car3Texture")];
                break;
            case 4:
                carColorImage.color = carColors[PlayerPrefs.GetInt("Car4Texture")];
                break;
            case 5:
                carColorImage.color = carColors[PlayerPrefs.GetInt("Car5Texture")];
                break;
        }
    }

    //Update coin text
    private void UpdateCoinText()
    {
        // The label is rebuilt from the stored Coin value each time, so it stays correct whatever
        // changed the balance.
        coinText.text = PlayerPrefs.GetInt("Coin").ToString();
    }

    //Button function for repanir damage
    public void DamageRepair()
    {
        // The variable cost is declared in case 1, but its scope is the whole switch block. The
        // other cases assign it before use, so removing or renaming the declaration in case 1
        // stops them from compiling.
        switch (PlayerPrefs.GetInt("CarToShow"))
        {
            case 1:
                // Repair costs 3 coins for each missing point of durability. For example,
                // Car1Duration 40 costs (100 - 40) * 3 = 180 coins and restores it to 100.
                var cost = (100 - PlayerPrefs.GetInt("Car1Duration")) * 3;

                // A durability of 100 or more counts as full, so a zero or negative cost is never
                // charged.
                if (PlayerPrefs.GetInt("Car1Duration") < 100)
                {
                    if (PlayerPrefs.GetInt("Coin") >= cost)
                    {
                        PlayPositive();
                        // Durability is restored before the coins are deducted, and both writes
                        // happen only in this branch. A refused repair leaves both keys untouched.
                        PlayerPrefs.SetInt("Car1Duration", 100);
                        PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - cost);
                    }
                    else
                    {
                        PlayNegative();
                        ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                    }
                }
                else
                {
                    PlayNegative();
                    ShowNegativeInfo("IT IS ALREADY FULL!", "null");
                }
                break;

            case 2:
                // Cases 2 to 5 repeat case 1 with their own CarNDuration key. A change to the
                // price or the rules must be made in all five cases.
                cost = (100 - PlayerPrefs.GetInt("Car2Duration")) * 3;

                if (PlayerPrefs.GetInt("Car2Duration") < 100)
                {
                    if (PlayerPrefs.GetInt("Coin") >= cost)
                    {
                        PlayPositive();
                        PlayerPrefs.SetInt("Car2Duration", 100);
                        PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - cost);
                    }
                    else
                    {
                        PlayNegative();
                        ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                    }
                }
                else
                {
                    PlayNegative();
                    ShowNegativeInfo("IT IS ALREADY FULL!", "null");
                }
                break;

            case 3:
                cost = (100 - PlayerPrefs.GetInt("Car3Duration")) * 3;

                if (PlayerPrefs.GetInt("Car3Duration") < 100)
                {
                    if (PlayerPrefs.GetInt("Coin") >= cost)
                    {
                        PlayPositive();
                        PlayerPrefs.SetInt("Car3Duration", 100);
                        PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - cost);
                    }
                    else
                    {
                        PlayNegative();
                        ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                    }
                }
                else
                {
                    PlayNegative();
                    ShowNegativeInfo("IT IS ALREADY FULL!", "null");
                }
                break;

            case 4:
                cost = (100 - PlayerPrefs.GetInt("Car4Duration")) * 3;

                if (PlayerPrefs.GetInt("Car4Duration") < 100)
                {
                    if (PlayerPrefs.GetInt("Coin") >= cost)
                    {
                        PlayPositive();
                        PlayerPrefs.SetInt("Car4Duration", 100);
                        PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - cost);
                    }
                    else
                    {
                        PlayNegative();
                        ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                    }
                }
                else
                {
                    PlayNegative();
                    ShowNegativeInfo("IT IS ALREADY FULL!", "null");
                }
                break;

            case 5:
                cost = (100 - PlayerPrefs.GetInt("Car5Duration")) * 3;

                if (PlayerPrefs.GetInt("Car5Duration") < 100)
                {
                    if (PlayerPrefs.GetInt("Coin") >= cost)
                    {
                        PlayPositive();
                        PlayerPrefs.SetInt("Car5Duration", 100);
                        PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - cost);
                    }
                    else
                    {
                        PlayNegative();
                        ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                    }
                }
                else
                {
                    PlayNegative();
                    ShowNegativeInfo("IT IS ALREADY FULL!", "null");
                }
                break;

        }
        // Only the damage bar and the coin label are redrawn, even after a refusal, because oil
        // and colours are not affected by a repair.
        UpdateDamageBar();
        UpdateCoinText();
    }

    //Button function for buy a car
    public void BuyCar()
    {
        // There is no case for car 1, so it cannot be bought here. With CarToShow 1, no keys
        // change and only the redraw calls below run.
        switch (PlayerPrefs.GetInt("CarToShow"))
        {
            case 2:
                // An owned car returns at once, before the redraw calls at the end, so the screen
                // is left exactly as it was.
                if (PlayerPrefs.GetInt("Car2") == 1) return;
                // Uses >=, so a balance equal to the price pays and leaves 0 coins.
                if (PlayerPrefs.GetInt("Coin") >= 1000)
                {
                    // The lock is hidden directly because VisibleCarToShow, which normally sets
                    // it, is not called here.
                    lockImage.SetActive(false);
                    PlayPositive();
                    PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - 1000);
                    PlayerPrefs.SetInt("Car2", 1);
                    // A purchase also selects the car, which matches what VisibleCarToShow does
                    // for an owned car.
                    PlayerPrefs.SetInt("ChosenCar", 2);
                }
                else
                {
                    PlayNegative();
                    ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                }
                break;

            case 3:
                if (PlayerPrefs.GetInt("Car3") == 1) return;
                // Prices rise by 1000 per car, from 1000 for car 2 to 4000 for car 5. For example,
                // 2500 coins buys car 3 and leaves 500.
                if (PlayerPrefs.GetInt("Coin") >= 2000)
                {
                    lockImage.SetActive(false);
                    PlayPositive();
                    PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - 2000);
                    PlayerPrefs.SetInt("Car3", 1);
                    PlayerPrefs.SetInt("ChosenCar", 3);
                }
                else
                {
                    PlayNegative();
                    ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                }
                break;

            case 4:
                if (PlayerPrefs.GetInt("Car4") == 1) return;
                if (PlayerPrefs.GetInt("Coin") >= 3000)
                {
                    lockImage.SetActive(false);
                    PlayPositive();
                    PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - 3000);
                    PlayerPrefs.SetInt("Car4", 1);
                    PlayerPrefs.SetInt("ChosenCar", 4);
                }
                else
                {
                    PlayNegative();
                    ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                }
                break;

            case 5:
                if (PlayerPrefs.GetInt("Car5") == 1) return;
                if (PlayerPrefs.GetInt("Coin") >= 4000)
                {
                    lockImage.SetActive(false);
                    PlayPositive();
                    PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - 4000);
                    PlayerPrefs.SetInt("Car5", 1);
                    PlayerPrefs.SetInt("ChosenCar", 5);
                }
                else
                {
                    PlayNegative();
                    ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                }
                break;
        }
        // These redraws run after a successful or refused purchase, and also when CarToShow
        // matches no case. UpdateAcquiredAndBuy is called last.
        UpdateDamageBar();
        UpdateOilSprites();
        UpdateCoinText();
        UpdateColorSprites();
        UpdateAcquiredAndBuy();
    }

    //Button function for change car left
    public void ChangeCarLeft()
    {
        // Steps the shown car back by one within 1 to 5, wrapping from 1 to 5.
        PlayClick();
        // A CarToShow value outside 1 to 5 matches no case and is kept as is, but the redraw calls
        // below still run.
        switch (PlayerPrefs.GetInt("CarToShow"))
        {
            case 1:
                PlayerPrefs.SetInt("CarToShow", 5);
                break;
            case 2:
                PlayerPrefs.SetInt("CarToShow", 1);
                break;
            case 3:
                PlayerPrefs.SetInt("CarToShow", 2);
                break;
            case 4:
                PlayerPrefs.SetInt("CarToShow", 3);
                break;
            case 5:
                PlayerPrefs.SetInt("CarToShow", 4);
                break;
        }
        // VisibleCarToShow runs first because it may change ChosenCar and the lock for the new
        // car. Oil and coins are not redrawn because neither depends on which car is shown.
        VisibleCarToShow();
        UpdateDamageBar();
        UpdateColorSprites();
        UpdateAcquiredAndBuy();
    }

    //Button function for change color left
    public void ChangeColorLeft()
    {
        PlayClick();
        // The colour of the shown car changes whether or not the car is owned. Locked cars can
        // therefore be recoloured too.
        switch (PlayerPrefs.GetInt("CarToShow"))
        {
            case 1:
                // This steps the texture index back by one across the 13 slots from 0 to 12,
                // wrapping from 0 to 12. For example, 5 becomes 4 and 0 becomes 12. A stored value
                // outside 0 to 12 matches no case and is left unchanged.
                switch (PlayerPrefs.GetInt("Car1Texture"))
                {
                    case 0:
                        // The value 12 is the last colour slot. If the number of colours in
                        // carColors changes, this wrap value and the case list must change in all
                        // five car blocks.
                        PlayerPrefs.SetInt("Car1Texture", 12);
                        break;
                    case 1:
                        PlayerPrefs.SetInt("Car1Texture", 0);
                        break;
                    case 2:
                        PlayerPrefs.SetInt("Car1Texture", 1);
                        break;
                    case 3:
                        PlayerPrefs.SetInt("Car1Texture", 2);
                        break;
                    case 4:
                        PlayerPrefs.SetInt("Car1Texture", 3);
                        break;
                    case 5:
                        PlayerPrefs.SetInt("Car1Texture", 4);
                        break;
                    case 6:
                        PlayerPrefs.SetInt("Car1Texture", 5);
                        break;
                    case 7:
                        PlayerPrefs.SetInt("Car1Texture", 6);
                        break;
                    case 8:
                        PlayerPrefs.SetInt("Car1Texture", 7);
                        break;
                    case 9:
                        PlayerPrefs.SetInt("Car1Texture", 8);
                        break;
                    case 10:
                        PlayerPrefs.SetInt("Car1Texture", 9);
                        break;
                    case 11:
                        PlayerPrefs.SetInt("Car1Texture", 10);
                        break;
                    case 12:
                        PlayerPrefs.SetInt("Car1Texture", 11);
                        break;
                }
                break;
            case 2:
                // Cars 2 to 5 repeat the car 1 stepping, each on its own CarNTexture key.
                switch (PlayerPrefs.GetInt("Car2Texture"))
                {
                    case 0:
                        PlayerPrefs.SetInt("Car2Texture", 12);
                        break;
                    case 1:
                        PlayerPrefs.SetInt("Car2Texture", 0);
                        break;
                    case 2:
                        PlayerPrefs.SetInt("Car2Texture", 1);
                        break;
                    case 3:
                        PlayerPrefs.SetInt("Car2Texture", 2);
                        break;
                    case 4:
                        PlayerPrefs.SetInt("Car2Texture", 3);
                        break;
                    case 5:
                        PlayerPrefs.SetInt("Car2Texture", 4);
                        break;
                    case 6:
                        PlayerPrefs.SetInt("Car2Texture", 5);
                        break;
                    case 7:
                        PlayerPrefs.SetInt("Car2Texture", 6);
                        break;
                    case 8:
                        PlayerPrefs.SetInt("Car2Texture", 7);
                        break;
                    case 9:
                        PlayerPrefs.SetInt("Car2Texture", 8);
                        break;
                    case 10:
                        PlayerPrefs.SetInt("Car2Texture", 9);
                        break;
                    case 11:
                        PlayerPrefs.SetInt("Car2Texture", 10);
                        break;
                    case 12:
                        PlayerPrefs.SetInt("Car2Texture", 11);
                        break;
                }
                break;
            case 3:
                switch (PlayerPrefs.GetInt("Car3Texture"))
                {
                    case 0:
                        PlayerPrefs.SetInt("Car3Texture", 12);
                        break;
                    case 1:
                        PlayerPrefs.SetInt("Car3Texture", 0);
                        break;
                    case 2:
                        PlayerPrefs.SetInt("Car3Texture", 1);
                        break;
                    case 3:
                        PlayerPrefs.SetInt("Car3Texture", 2);
                        break;
                    case 4:
                        PlayerPrefs.SetInt("Car3Texture", 3);
                        break;
                    case 5:
                        PlayerPrefs.SetInt("Car3Texture", 4);
                        break;
                    case 6:
                        PlayerPrefs.SetInt("Car3Texture", 5);
                        break;
                    case 7:
                        PlayerPrefs.SetInt("Car3Texture", 6);
                        break;
                    case 8:
                        PlayerPrefs.SetInt("Car3Texture", 7);
                        break;
                    case 9:
                        PlayerPrefs.SetInt("Car3Texture", 8);
                        break;
                    case 10:
                        PlayerPrefs.SetInt("Car3Texture", 9);
                        break;
                    case 11:
                        PlayerPrefs.SetInt("Car3Texture", 10);
                        break;
                    case 12:
                        PlayerPrefs.SetInt("Car3Texture", 11);
                        break;
                }
                break;
            case 4:
                switch (PlayerPrefs.GetInt("Car4Texture"))
                {
                    case 0:
                        PlayerPrefs.SetInt("Car4Texture", 12);
                        break;
                    case 1:
                        PlayerPrefs.SetInt("Car4Texture", 0);
                        break;
                    case 2:
                        PlayerPrefs.SetInt("Car4Texture", 1);
                        break;
                    case 3:
                        PlayerPrefs.SetInt("Car4Texture", 2);
                        break;
                    case 4:
                        PlayerPrefs.SetInt("Car4Texture", 3);
                        break;
                    case 5:
                        PlayerPrefs.SetInt("Car4Texture", 4);
                        break;
                    case 6:
                        PlayerPrefs.SetInt("Car4Texture", 5);
                        break;
                    case 7:
                        PlayerPrefs.SetInt("Car4Texture", 6);
                        break;
                    case 8:
                        PlayerPrefs.SetInt("Car4Texture", 7);
                        break;
                    case 9:
                        PlayerPrefs.SetInt("Car4Texture", 8);
                        break;
                    case 10:
                        PlayerPrefs.SetInt("Car4Texture", 9);
                        break;
                    case 11:
                        PlayerPrefs.SetInt("Car4Texture", 10);
                        break;
                    case 12:
                        PlayerPrefs.SetInt("Car4Texture", 11);
                        break;
                }
                break;
            case 5:
                switch (PlayerPrefs.GetInt("Car5Texture"))
                {
                    case 0:
                        PlayerPrefs.SetInt("Car5Texture", 12);
                        break;
                    case 1:
                        PlayerPrefs.SetInt("Car5Texture", 0);
                        break;
                    case 2:
                        PlayerPrefs.SetInt("Car5Texture", 1);
                        break;
                    case 3:
                        PlayerPrefs.SetInt("Car5Texture", 2);
                        break;
                    case 4:
                        PlayerPrefs.SetInt("Car5Texture", 3);
                        break;
                    case 5:
                        PlayerPrefs.SetInt("Car5Texture", 4);
                        break;
                    case 6:
                        PlayerPrefs.SetInt("Car5Texture", 5);
                        break;
                    case 7:
                        PlayerPrefs.SetInt("Car5Texture", 6);
                        break;
                    case 8:
                        PlayerPrefs.SetInt("Car5Texture", 7);
                        break;
                    case 9:
                        PlayerPrefs.SetInt("Car5Texture", 8);
                        break;
                    case 10:
                        PlayerPrefs.SetInt("Car5Texture", 9);
                        break;
                    case 11:
                        PlayerPrefs.SetInt("Car5Texture", 10);
                        break;
                    case 12:
                        PlayerPrefs.SetInt("Car5Texture", 11);
                        break;
                }
                break;
        }
        // All five models are repainted, then the swatch, so the swatch and the shown model both
        // reflect the new index.
        UpdateCarTexture();
        UpdateColorSprites();
    }

    #endregion
}
