using System;
using System.Collections;
using System.Linq;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// Reads the text assets ProjectInfo and BuildParams (JSON) into MProjectInfo and MBuildParams. A
/// missing or malformed file reports an error and leaves the fields as they were.
/// </summary>
public class MParseJsonConfig : MonoBehaviour
{
	public bool printDebug = true;

	public IEnumerator CoroutineOpenProjectInfo()
	{
		ParseConfigFile(TypeJson.ProjectInfo, hasError => Print(TypeJson.ProjectInfo, hasError));
		yield return null;
	}

	public IEnumerator CoroutineOpenBuildParams()
	{
		ParseConfigFile(TypeJson.BuildParams, hasError => Print(TypeJson.BuildParams, hasError));
		yield return null;
	}

	void Print(TypeJson type, bool hasError)
	{
		if (!printDebug) return;
		if (hasError)
			Debug.Log("Config " + type + ": invalid");
		else if (type == TypeJson.ProjectInfo)
			Debug.Log("Config ProjectInfo: languages " + string.Join(",", MProjectInfo.availableLanguages) + ", resolutions " + string.Join(",", MProjectInfo.resolutions)
				+ ", banner " + MProjectInfo.bannerMethod + " " + MProjectInfo.bannerPosition.x + " " + MProjectInfo.bannerPosition.y + ", orientation " + MProjectInfo.orientation);
		else
			Debug.Log("Config BuildParams: payment " + MBuildParams.payment + ", innerID " + MBuildParams.innerID + ", languages " + string.Join(",", MBuildParams.language));
	}

	public static void ParseConfigFile(TypeJson type, Action<bool> hasError)
	{
		var asset = Resources.Load(type.ToString(), typeof(TextAsset)) as TextAsset;
		if (asset == null) { hasError(true); return; }
		bool error = false;
		try
		{
			var root = JsonDocument.Parse(asset.text).RootElement;
			if (type == TypeJson.ProjectInfo)
			{
				var languages = Strings(root, "availableLanguages");
				var resolutions = Strings(root, "resolutions");
				var banner = root.GetProperty("bannerPosition");
				var position = new MProjectInfo.banPos { x = banner.GetProperty("x").GetString(), y = banner.GetProperty("y").GetString() };
				var method = root.GetProperty("bannerMethod").GetString();
				var orientation = root.GetProperty("orientation").GetString();
				MProjectInfo.availableLanguages = languages;
				MProjectInfo.resolutions = resolutions;
				MProjectInfo.bannerMethod = method;
				MProjectInfo.bannerPosition = position;
				MProjectInfo.orientation = orientation;
				MProjectInfo._loaded = true;
			}
			else
			{
				var payment = root.GetProperty("payment").GetString();
				var innerID = root.GetProperty("innerID").GetString();
				var languages = Strings(root, "language");
				MBuildParams.payment = payment;
				MBuildParams.innerID = innerID;
				MBuildParams.language = languages;
			}
		}
		catch (Exception e) when (e is JsonException || e is InvalidOperationException || e is System.Collections.Generic.KeyNotFoundException)
		{
			error = true;
		}
		hasError(error);
	}

	static string[] Strings(JsonElement root, string key) => root.GetProperty(key).EnumerateArray().Select(e => e.GetString()).ToArray();
}
