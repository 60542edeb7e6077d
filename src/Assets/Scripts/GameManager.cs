/*
 * Keeps shared game counters and state in one GameManager object, created on first use of Instance
 * and kept across scene loads; obj, hand and slice start at -1, the others at zero.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    private static GameManager instance;

    public int counter;
    public int apple;
    public int obj = -1;
    public int hand = -1;
    public int piping;
    public int oven;
    public int selection_cake;
    public int ball;
    public int count;
    public int slice = -1;
    public Vector3 is_old_position;

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("GameManager").AddComponent<GameManager>();
                // Kept across loads, so later scenes keep reading the same counters.
                DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }
}
