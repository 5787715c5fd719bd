/*
 * Turns on the first n cars and turns off the rest; text that fails to parse gives 0, so all cars
 * go off.
 */
using UnityEngine;

public class carMovments : MonoBehaviour {
    public GameObject[] cars;

    public void SetAmountOfCars(string opt)
    {
        int amount;
        int.TryParse(opt, out amount);
        for (int i = 0; i < cars.Length; i++)
        {
            cars[i].SetActive(i < amount);
        }
    }
}
