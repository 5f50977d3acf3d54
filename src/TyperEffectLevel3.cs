/*
 * Types message into AllText one character at a time from Start, waiting letterPause seconds after
 * each, with no sound and no completion action.
 */
using UnityEngine.UI;
using System.Collections;
using UnityEngine;

public class TyperEffectLevel3 : MonoBehaviour
{
        public Text AllText;
        public string message;
        public float letterPause;

        void Start()
        {
              StartCoroutine(TypeText());
        }

        IEnumerator TypeText()
        {
                foreach (char alphabet in message.ToCharArray())
                {
                        AllText.text += alphabet;
                        yield return new WaitForSeconds(letterPause);
                }
        }
}
