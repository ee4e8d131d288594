/*
 * Computes the player's place each frame by starting at 3 and moving up one place for each of the
 * first two AI drivers the car is ahead of. It then writes the place to the on-screen text, for
 * example 2/3.
 */
using UnityEngine;
using System;

[System.Serializable]
public class CaclPos_Laps : MonoBehaviour
{
    public AI1Position AI1Pos;
    public AI2Position AI2Pos;
    public AI3Position AI3Pos;
    public CarPosition CarPos;
    public LapCounter CarLap;
    public int Position;
    public GUIText Pos;

    public virtual void Start()
    {
        Position = 3;
    }

    public virtual void Update()
    {
        int i = 0;
        // Reset every frame so the count starts from last place.
        Position = 3;
        float[] tempDis = { AI1Pos.AIdistance, AI2Pos.AIdistance }; 
        int[] AILaps = { LapCounter.AI1Laps, LapCounter.AI2Laps };
        int[] tempChkP = {AI1Pos.CurrentChkPoint, AI2Pos.CurrentChkPoint }; 

        for (i = 0; i < tempDis.Length; i++)
        {
            // An AI on a lap behind the car moves it up a place; one on a lap ahead does not.
            if (LapCounter.CarLaps == AILaps[i])
            { 
                if (CarPos.CurrentChkPoint > tempChkP[i])
                {
                    if (Position > 1)
                    {
                        Position--;
                        Debug.Log("Chekcing CheckPoint");
                    }
                }
                else if (CarPos.CurrentChkPoint == tempChkP[i])
                {
                    // On equal checkpoints the car moves up if its own distance is not greater
                    // than the AI's, so a tie counts as ahead.
                    if (CarPos.Cardistance <= tempDis[i])
                        if (Position > 1)
                        {
                            Position--;
                            Debug.Log("Chekcing Distance");
                        }
                }
                else
                {
                    Debug.Log("Doing Nothing");
                }
            }
            else if (LapCounter.CarLaps > AILaps[i] && Position > 1)
                Position--;
            else
                Debug.Log("Executed");
            Pos.text = Position + "/3";
            Debug.Log(Position);
        }
    }
}
