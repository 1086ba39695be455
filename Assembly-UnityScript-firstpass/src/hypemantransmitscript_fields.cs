/*
 * Declares twenty-one public int fields on hypemantransmitscript. They are int instance fields, so
 * Game's reset of statics leaves them alone, and so does Scenes.Wire, which fills only
 * Unity-object fields.
 */
using UnityEngine;

public partial class hypemantransmitscript
{
    public int canrestore;
    public int startswitch;
    public int currentlevel;
    public int buttonsgone;
    public int coinscore;
    public int diedonce;
    public int godarrived;
    public int gameoverarrived;
    public int inapp;
    public int noshop;
    public int realachievement;
    public int realscore;
    public int recordingyes;
    public int reviveswitch;
    public int reviving;
    public int isreviving;
    public int deductcoins;
    public int diedtwice;
    public int scoresubmitted;
    public int leaderboardbutton;
    public int menulevel;
}
