/*
 * Restores the mod's saved progress and settings from a text file under the scripts folder on the
 * first tick, then keeps writing the current values back to that file every five seconds of game
 * time while autosave allows it. Loading and saving both run inside the Tick handler Events. The
 * load branch runs once, guarded by dataLoaded, and the save branch can only start after that flag
 * is set, so the file is never overwritten before it has been read. Each stored value sits at a
 * fixed line index, wrapped in fixed text that the loader strips with Replace before converting.
 * Values move between the file and static fields on FB and FB_game, and load failures are reported
 * with an on-screen message drawn by DrawNotification.
 */
#pragma warning disable

using System;
using System.Drawing;
using System.IO;
using GTA;
using GTA.Native;
using GTA.Math;
using System.Windows.Forms;

/// <summary>
/// Script subclass whose constructor attaches its handlers to the host's Tick, KeyDown and Aborted
/// events; the persistent values it loads and saves live in static fields shared with the FB and
/// FB_game classes.
/// </summary>
public class FB_data : Script
{
    /// <summary>
    /// Becomes true on the first tick whether or not a save file exists; once true, the load branch
    /// is skipped for the rest of the session and the save branch may run.
    /// </summary>
    public static bool dataLoaded;
    /// <summary>
    /// True only when the first tick found and read a file; false when no file was found, in which
    /// case the first save creates it.
    /// </summary>
    public static bool dataFileExists;

    /// <summary>
    /// Game time in milliseconds before which no save happens; because it starts at 0, the first
    /// eligible tick saves at once.
    /// </summary>
    public static long saveInterval;
    public static long deleteAllTimer;
    public static long deleteAllTimer2;
    public static long deleteAllTimer3;
    public static long deleteAllTimer4;
    public static long deleteAllTimer5;

    Ped playerPed = Game.Player.Character;
    Player player = Game.Player;

    /// <summary>
    /// Nothing is read here; loading waits for the first tick of Events.
    /// </summary>
    public FB_data()
    {
        Tick += Events;
        KeyDown += OnKeyDown;
        Aborted += OnAbort;
    }

    /// <summary>
    /// Runs on every tick. The load branch comes before the save check, so on the first tick values
    /// are read before the save branch below can write the file; after that, only the save check
    /// does any work.
    /// </summary>
    void Events(object sender, EventArgs e)
    {
        // File.Exists is checked on every tick, but the body runs at most once because both
        // branches set dataLoaded.
        if (File.Exists("scripts\\FiveBattlegroundsData.fb") && dataLoaded == false)
        {
            // Index 0 is a header line and is never read, so values start at index 1. Each field
            // is parsed in its own try, and the file is read again for each one. A bad or missing
            // line leaves only that field at its current in-memory value. An index past the end of
            // a shorter file throws IndexOutOfRangeException, and text left behind after Replace
            // makes Convert throw FormatException; both land in the catch. Example: a line holding
            // 1200 followed by the save's suffix becomes "1200" after Replace, and Convert.ToInt32
            // returns 1200.
            try { FB.exp = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[1].Replace("gdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkigdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhki", "")); }
            catch
            {
                // The warning text is chosen by FB.modLanguage as it stands at that moment. For
                // every field before index 19, that is the value from before loading, because the
                // saved language is read only at index 19. Any language other than the two checked
                // shows nothing. Each failing field registers its own four-second message at the
                // same screen position.
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.expMax = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[2].Replace("hkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfhkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklf", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.rank = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[3].Replace("SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.battlePoints = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[4].Replace("AFAgag260fkgkj64_#^#@632-e_#fdgdf0-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrfAFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrf", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.fiveGold = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[5].Replace("gdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkigdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhki", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.gamesWin = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[6].Replace("hkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfhkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklf", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.gamesLost = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[7].Replace("SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            // Hours and minutes at indices 8 and 9 are restored as plain integers with no range
            // check.
            try { FB.inGameTimeHours = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[8].Replace("AFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrfAFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrf", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.inGameTimeMinutes = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[9].Replace("gdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkigdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhki", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            // Indices 10 to 17 hold inventory slots 1 to 8 as integers. The text after the number
            // differs for each index, so the Replace text here must stay identical to the save
            // entry for the same index, or the line will not convert.
            try { FB.inventorySlot1 = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[10].Replace("1241hkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfhkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklf", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.inventorySlot2 = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[11].Replace("t5rgSIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235124asfasfa", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.inventorySlot3 = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[12].Replace("5125AFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrfAFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i213219g34kgolkrfsg", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.inventorySlot4 = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[13].Replace("5gdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkigdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkiahgahadh", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.inventorySlot5 = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[14].Replace("12hkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfhkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfahash", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.inventorySlot6 = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[15].Replace("SIOaiosu9087=-0-=0=asfofiasofo32fafasfkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-31231213235235235123sa", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.inventorySlot7 = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[16].Replace("0AFAgag260fkgkj64_#^asfasf#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrfAFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrfasfsafa", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.inventorySlot8 = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[17].Replace("49gdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkigdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJasfsafrokjhokjoir3123raffsfyjoiJjrpprjhkiASFAgd", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            // Booleans are written by string concatenation, which yields "True" or "False", and
            // Convert.ToBoolean accepts those back regardless of case. From index 18 on, the value
            // sits between a prefix and a suffix, so two Replace calls remove each side
            // separately.
            try { FB.drawHitOrKillMessages = Convert.ToBoolean(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[18].Replace("hkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfhkgf", "").Replace("blkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklf3", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            // String settings are taken as they are after stripping, with no check. From here on,
            // the loaded language also decides the wording of warnings for later fields.
            try { FB.modLanguage = File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[19].Replace("SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235SIOa", "").Replace("iosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235141", ""); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            // Only the key's text is stored; the comparisons after the last field turn it into a
            // Keys value.
            try { FB.keyStartText = File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[20].Replace("AFAgag260fkgkj64_#^#@632-e_fssaf#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrf", "").Replace("AFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-ff4-44kyhoptk45i9g34kgolkrfgasgs", ""); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.aimPercent = Convert.ToDouble(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[21].Replace("-0gdsjk0ogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkigdsj", "").Replace("kogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHasfasfJrokjhokjoir2112yjoiJjrpprjhki", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.totalDeaths = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[22].Replace("hkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfhkgfblkmk", "").Replace("lmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklasfgfasfao35o3i21fkjmkmfkalsklf", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.totalKills = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[23].Replace("-214SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235SIOai", "").Replace("osu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235safa", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.title = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[24].Replace("A44FAgag260fkgkj64_#^#@6asfasfas32-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkr", "").Replace("fAFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrfsaas", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            try { FB.titleProgress = Convert.ToInt32(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[25].Replace("-45gdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkigdsjko", "").Replace("gh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhki141241241", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            // Index 26 is the last one read in order; the save writes indices 27 to 29 as fixed
            // text carrying no value, and the loader skips them.
            try { FB_game.drawPlayerCrosshair = Convert.ToBoolean(File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[26].Replace("-hkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfhkgfblkm", "").Replace("klmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdakasfasfalgo35o3i21fkjmkmfkalsklfagags", "")); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }
            // The skin name is read from index 30, the last line the save writes.
            try { FB.skin = File.ReadAllLines("scripts\\FiveBattlegroundsData.fb")[30].Replace("53_kmklmLMLKMgklmLKGKMAllKLmlkmdalkg_FGlkmgdaklgo35o3i21fkjmkmfkalsklfhkgfbl", "").Replace("kmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklf", ""); }
            catch
            {
                if (FB.modLanguage == "english") { DrawNotification("WARNING", "YOUR SAVED DATA IS NOT FULLY LOADED", 4000, Color.DarkRed); }
                if (FB.modLanguage == "russian") { DrawNotification("ВНИМАНИЕ", "ВАШИ СОХРАНЕННЫЕ ДАННЫЕ ЗАГРУЖЕНЫ НЕ ПОЛНОСТЬЮ", 4000, Color.DarkRed); }
            }

            // Maps the stored key text to a Keys value for F1 to F12, the digits 0 to 9 and the 26
            // letters. The comparisons are case-sensitive, so "q" matches nothing. Any unmatched
            // text, including text that failed to load, leaves FB.keyStart at its previous value.
            // Example: "7" becomes Keys.D7, the top-row digit key.
            if (FB.keyStartText == "F1") { FB.keyStart = Keys.F1; }
            if (FB.keyStartText == "F2") { FB.keyStart = Keys.F2; }
            if (FB.keyStartText == "F3") { FB.keyStart = Keys.F3; }
            if (FB.keyStartText == "F4") { FB.keyStart = Keys.F4; }
            if (FB.keyStartText == "F5") { FB.keyStart = Keys.F5; }
            if (FB.keyStartText == "F6") { FB.keyStart = Keys.F6; }
            if (FB.keyStartText == "F7") { FB.keyStart = Keys.F7; }
            if (FB.keyStartText == "F8") { FB.keyStart = Keys.F8; }
            if (FB.keyStartText == "F9") { FB.keyStart = Keys.F9; }
            if (FB.keyStartText == "F10") { FB.keyStart = Keys.F10; }
            if (FB.keyStartText == "F11") { FB.keyStart = Keys.F11; }
            if (FB.keyStartText == "F12") { FB.keyStart = Keys.F12; }
            if (FB.keyStartText == "1") { FB.keyStart = Keys.D1; }
            if (FB.keyStartText == "2") { FB.keyStart = Keys.D2; }
            if (FB.keyStartText == "3") { FB.keyStart = Keys.D3; }
            if (FB.keyStartText == "4") { FB.keyStart = Keys.D4; }
            if (FB.keyStartText == "5") { FB.keyStart = Keys.D5; }
            if (FB.keyStartText == "6") { FB.keyStart = Keys.D6; }
            if (FB.keyStartText == "7") { FB.keyStart = Keys.D7; }
            if (FB.keyStartText == "8") { FB.keyStart = Keys.D8; }
            if (FB.keyStartText == "9") { FB.keyStart = Keys.D9; }
            if (FB.keyStartText == "0") { FB.keyStart = Keys.D0; }
            if (FB.keyStartText == "Q") { FB.keyStart = Keys.Q; }
            if (FB.keyStartText == "W") { FB.keyStart = Keys.W; }
            if (FB.keyStartText == "E") { FB.keyStart = Keys.E; }
            if (FB.keyStartText == "R") { FB.keyStart = Keys.R; }
            if (FB.keyStartText == "T") { FB.keyStart = Keys.T; }
            if (FB.keyStartText == "Y") { FB.keyStart = Keys.Y; }
            if (FB.keyStartText == "U") { FB.keyStart = Keys.U; }
            if (FB.keyStartText == "I") { FB.keyStart = Keys.I; }
            if (FB.keyStartText == "O") { FB.keyStart = Keys.O; }
            if (FB.keyStartText == "P") { FB.keyStart = Keys.P; }
            if (FB.keyStartText == "A") { FB.keyStart = Keys.A; }
            if (FB.keyStartText == "S") { FB.keyStart = Keys.S; }
            if (FB.keyStartText == "D") { FB.keyStart = Keys.D; }
            if (FB.keyStartText == "F") { FB.keyStart = Keys.F; }
            if (FB.keyStartText == "G") { FB.keyStart = Keys.G; }
            if (FB.keyStartText == "H") { FB.keyStart = Keys.H; }
            if (FB.keyStartText == "J") { FB.keyStart = Keys.J; }
            if (FB.keyStartText == "K") { FB.keyStart = Keys.K; }
            if (FB.keyStartText == "L") { FB.keyStart = Keys.L; }
            if (FB.keyStartText == "Z") { FB.keyStart = Keys.Z; }
            if (FB.keyStartText == "X") { FB.keyStart = Keys.X; }
            if (FB.keyStartText == "C") { FB.keyStart = Keys.C; }
            if (FB.keyStartText == "V") { FB.keyStart = Keys.V; }
            if (FB.keyStartText == "B") { FB.keyStart = Keys.B; }
            if (FB.keyStartText == "N") { FB.keyStart = Keys.N; }
            if (FB.keyStartText == "M") { FB.keyStart = Keys.M; }
            // Raised once after all slot values have been read; it is set even when some slot
            // lines failed to load.
            FB.addSavedItemsInInventory = true;
            // These flags are set at the end of the single tick in which the whole load runs, so
            // the save check below may fire in that same tick and write back the values just
            // loaded. A field that failed to load is then written with whatever value it held,
            // replacing what was stored.
            dataLoaded = true;
            dataFileExists = true;
        }
        else if (!File.Exists("scripts\\FiveBattlegroundsData.fb") && dataLoaded == false)
        {
            // With no file, nothing is read and every FB field keeps its current value; marking
            // the load as done lets the save branch create the file.
            dataLoaded = true;
            dataFileExists = false;
        }
        // && binds tighter than ||, so the condition reads: interval passed, load done and mode
        // "always"; or interval passed, load done, FB.drawMenu true and mode "only in menu". Any
        // other FB.autoSaveType value turns saving off.
        if (saveInterval < Game.GameTime && dataLoaded == true && FB.autoSaveType == "always" ||
            saveInterval < Game.GameTime && dataLoaded == true && FB.drawMenu == true && FB.autoSaveType == "only in menu")
        {
            // The next save is 5000 ms later in game time. Example: a save at GameTime 12000 sets
            // the mark to 17000, so the following save happens on the first tick whose GameTime is
            // above 17000.
            saveInterval = Game.GameTime + 5000;
            // Rewrites the whole file each time as 31 lines at indices 0 to 30, replacing any
            // existing content. Each entry's position in this array is the index the loader reads
            // it from, so entries cannot be reordered or removed without changing the loader to
            // match. Up to index 17, numbers come first and fixed text follows; from index 18 on,
            // the value sits between two pieces of fixed text.
            File.WriteAllLines("scripts\\FiveBattlegroundsData.fb", new string[]{
                "AFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrfAFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i923112312g34kgolkrf",
                FB.exp + "gdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkigdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhki",
                FB.expMax + "hkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfhkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklf",
                FB.rank + "SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235",
                FB.battlePoints + "AFAgag260fkgkj64_#^#@632-e_#fdgdf0-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrfAFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrf",
                FB.fiveGold + "gdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkigdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhki",
                FB.gamesWin + "hkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfhkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklf",
                FB.gamesLost + "SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235",
                FB.inGameTimeHours + "AFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrfAFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrf",
                FB.inGameTimeMinutes + "gdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkigdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhki",
                FB.inventorySlot1 + "1241hkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfhkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklf",
                FB.inventorySlot2 + "t5rgSIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235124asfasfa",
                FB.inventorySlot3 + "5125AFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrfAFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i213219g34kgolkrfsg",
                FB.inventorySlot4 + "5gdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkigdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkiahgahadh",
                FB.inventorySlot5 + "12hkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfhkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfahash",
                FB.inventorySlot6 + "SIOaiosu9087=-0-=0=asfofiasofo32fafasfkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-31231213235235235123sa",
                FB.inventorySlot7 + "0AFAgag260fkgkj64_#^asfasf#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrfAFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrfasfsafa",
                FB.inventorySlot8 + "49gdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkigdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJasfsafrokjhokjoir3123raffsfyjoiJjrpprjhkiASFAgd",
                "hkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfhkgf" + FB.drawHitOrKillMessages + "blkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklf3",
                "SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235SIOa" + FB.modLanguage + "iosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235141",
                "AFAgag260fkgkj64_#^#@632-e_fssaf#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrf" + FB.keyStartText + "AFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-ff4-44kyhoptk45i9g34kgolkrfgasgs",
                "-0gdsjk0ogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkigdsj" + FB.aimPercent + "kogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHasfasfJrokjhokjoir2112yjoiJjrpprjhki",
                "hkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfhkgfblkmk" + FB.totalDeaths + "lmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklasfgfasfao35o3i21fkjmkmfkalsklf",
                "-214SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235SIOai" + FB.totalKills + "osu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235safa",
                "A44FAgag260fkgkj64_#^#@6asfasfas32-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkr" + FB.title + "fAFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrfsaas",
                "-45gdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkigdsjko" + FB.titleProgress + "gh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhki141241241",
                "-hkgfblkmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklfhkgfblkm" + FB_game.drawPlayerCrosshair + "klmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdakasfasfalgo35o3i21fkjmkmfkalsklfagags",
                "78SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235SIOaiosu9087=-0-=0=ofiasofo32fkfkl2$rwp#=-TPGPOPkLklgelk354p1khg2l=-35235saasfas",
                "009AFAgag260fkgkj64_#^#@632-safsafsae_#_62-360-_6-3fhdfmkd-4-44kyhoptk45i9g34kgolkrfAFAgag260fkgkj64_#^#@632-e_#_62-360-_6-3fhdfmkd-4-4asfasfasf4kyhoptk45i9g34kgolkrf",
                "6767gdsjkogh0943iyh54oktikhj90asfsa5FO4JKJjklJEKY$WIOOIHJrokjhokjoiryjoiJjrpprjhkigdsjkogh0943iyh54oktikhj905FO4JKJjklJEKY$WIOOIHJrokjhokjoirysafasjoiJjrpprjhksafasfi",
                "53_kmklmLMLKMgklmLKGKMAllKLmlkmdalkg_FGlkmgdaklgo35o3i21fkjmkmfkalsklfhkgfbl" + FB.skin + "kmklmLMLKMgklmLKGKMAllKLmlkmdalkgmadlkmgdaklgo35o3i21fkjmkmfkalsklf"
                });
        }
    }
    void OnKeyDown(object sender, KeyEventArgs e)
    {
    }
    void OnAbort(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Shows a two-line message for the given number of milliseconds by attaching a lambda to Tick
    /// that draws it on every tick and detaches itself once the time has passed. The call returns
    /// at once, so several calls each add a handler, and their messages draw on top of each other.
    /// </summary>
    void DrawNotification(string title, string text, int duration, Color titleColor)
    {
        // Absolute game time at which drawing stops. Example: called at GameTime 10000 with 4000,
        // it draws through GameTime 14000 and detaches on the first later tick.
        long timer = Game.GameTime + duration;
        string Title = title;
        Color TitleColor = titleColor;
        string Text = text;
        // Declared and set to null first so that the lambda can refer to its own delegate when
        // removing itself from Tick.
        EventHandler handler = null;
        Tick += handler = (escc, ess) =>
        {
            if (timer >= Game.GameTime)
            {
                // A semi-transparent black box, 500 by 90, centered horizontally because its left
                // edge is 250 left of the middle, and placed 190 below the vertical center. The
                // title is drawn at +200 and the body text at +235, both at the middle x. All
                // three elements are built anew on each tick.
                UIContainer notification = new UIContainer(new Point(UI.WIDTH / 2 - 250, UI.HEIGHT / 2 + 190), new Size(500, 90), Color.FromArgb(200, 0, 0, 0));
                notification.Draw();

                UIElement notification1 = new UIText(Title, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 + 200), 0.8f, TitleColor, GTA.Font.ChaletComprimeCologne, true, true, true);
                notification1.Draw();

                UIElement notification12 = new UIText(Text, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 + 235), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                notification12.Draw();
            }
            else
            {
                // Unsubscribing stops further drawing; without it, the handler would keep running
                // on every tick without drawing anything.
                Tick -= handler;
            }
        };
    }
}
