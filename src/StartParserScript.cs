/*
 * Startup loader: waits minTimeLoading, shows the indicator, runs both config parses in sequence,
 * passes Words the shared languages, then optionally loads the next build-index scene.
 */
using UnityEngine;
using System.Collections;
using System.Linq;

public class StartParserScript : MonoBehaviour {

	public GameObject indicatorLoading;

	public bool goNextScene = true; 

	public float minTimeLoading = 1.3f;

	void Awake () 
	{
		MParseJsonConfig parser = new GameObject().AddComponent<MParseJsonConfig> ();
		parser.printDebug = false;

		StartCoroutine(Parsing(parser));
	}

	IEnumerator Parsing(MParseJsonConfig p)
	{
		yield return new WaitForSeconds (minTimeLoading);

		indicatorLoading.SetActive (true);

		yield return StartCoroutine(p.CoroutineOpenProjectInfo());
		yield return StartCoroutine(p.CoroutineOpenBuildParams());

		// Order follows the build params: build [en, ru, de] with available [de, en] gives [en,
		// de].
		string[] languages = MBuildParams.language.Intersect(MProjectInfo.availableLanguages).ToArray();
		Words.SetWords(languages);

		if(goNextScene) Application.LoadLevel(Application.loadedLevel + 1);

	}

}
