/*
 * Each time the component is enabled, it starts an endless loop that instantiates the animal
 * prefabs in array order at the spawner, one per 2.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class AnimalsGameCntrlr : MonoBehaviour {
    
    public Transform spawner;
    public GameObject[] animals;

    public AudioClip animalNameAudioClip;

    void OnEnable()
    {
        StartCoroutine(SpawnObjects());
    }

    IEnumerator SpawnObjects()
    {
        int i = 0;
        while (true)
        {
            if(i < animals.Length)
            {
                Instantiate(animals[i], spawner.position, Quaternion.identity);
                ++i;
            }
            else
            {
                // The wrap step uses a full wait without spawning. With 3 animals, the gap between
                // the last and the first is 5 seconds.
                i = 0;
            }
            yield return new WaitForSeconds(2.5f);
        }
    }
}
