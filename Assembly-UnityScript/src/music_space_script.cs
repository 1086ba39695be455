/*
 * Crossfades against game_music each frame: if game_music is at volume 0.3, this source plays at
 * 0.7. It deactivates itself once game_music_object is inactive.
 */
using UnityEngine;

[System.Serializable]
public class music_space_script : MonoBehaviour
{
    public AudioSource game_music;
    public GameObject game_music_object;
    public virtual void Start()
    {

    }
    public virtual void Update()
    {
        GetComponent<AudioSource>().volume = 1 - game_music.volume;
        if(game_music_object.activeSelf == false) gameObject.SetActive(false);
    }

   

}
