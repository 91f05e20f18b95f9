/*
 * Keeps one lasting instance that, once the build parameters and project info configs both parse
 * without error, passes their values to the analytics and SDK layers and then attaches plugin
 * components. Plugin names come from the text assets under the Resources folder CustomCode. Each
 * one is added as a component only if the static map has an entry for it that lists the current
 * payment or _ALL. The two parser callbacks may arrive in either order, so each checks both flags,
 * and a static flag keeps loading to a single run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AMAnalytics;
using AMSDK;

namespace CustomCode
{
	public class CustomResourcesManager : MonoBehaviour
	{
        private const string PLUGIN_VERSION = "6.0.7";

        private const string CUSTOM_ITEM_PATH = "CustomCode";

		public static CustomResourcesManager Instance;
		
		private List<string> classes;

		private static bool isLoadScript = false;

		/// <summary>
		/// Static, so the name-to-payments table outlives any instance; only the first instance
		/// fills it, since a second Hashtable.Add of the same key would throw.
		/// </summary>
		private static Hashtable maps = new Hashtable();

		private static string currentPayment = string.Empty;

		private static bool isTrueBuildParams = false;
		
		private static bool isTrueProjectInfo = false;

		public void OnApplicationInactive() 
		{		    
		    AMEvents.AMEvents.OnApplicationInactive();  
		}
		
		private void Awake()
		{
			Init();
		}
		
		private void initParser()
		{			
			MParseJsonConfig.ParseConfigFile(TypeJson.BuildParams, BuildReaderMethod);
			MParseJsonConfig.ParseConfigFile(TypeJson.ProjectInfo, ProjectReaderMethod);
		}

		//Add maps[name prefab]=payments name
		//	_ALL: yours method for all platform
        private void InitMapsPlugins()
        {
			maps.Add("EventManager", new string[] { "_ALL" });
			maps.Add("AMEvents", new string[] { "_ALL" });
        }		
		private void ProjectReaderMethod(bool hasError)
		{
			if (hasError)
			{			
				Debug.Log("Invalid Project Info");
			}
			else
			{
				isTrueProjectInfo = true;
			}

			// If this callback comes first, it does nothing here, and BuildReaderMethod starts
			// loading instead once build params succeed.
			if (isTrueBuildParams && isTrueProjectInfo)
			{
				LoadScripts();
			}
		}
		
		private void BuildReaderMethod(bool hasError)
		{		
			if (!hasError)
			{
				currentPayment = MBuildParams.payment;
				isTrueBuildParams = true;
			}
			else
			{			
				Debug.Log("Invalid Build Params");
			}

			if (isTrueBuildParams && isTrueProjectInfo)
			{
				LoadScripts();
			}
		}
		
		private void Init()
		{
			// Destroy duplicate singleton
            if (Instance == null)
            {	
				InitMapsPlugins();            
               	Instance = this;
				DontDestroyOnLoad(this);
				initParser();
            }
            else
            {
                // A later instance destroys its GameObject without touching maps or the parsers,
                // so the table is never filled twice.
                Destroy(gameObject);
            }			
		}
		
		private void LoadScripts()
		{
			if (isLoadScript)
			{
				return;
			}
			
			isLoadScript = true;

			AMAnalytics.NativeInfo.SetParams(MBuildParams.innerID, MBuildParams.payment);
			AMSDK.AMSDK.SetParams(MBuildParams.innerID, MProjectInfo.bannerPosition.x, MProjectInfo.bannerPosition.y);

			LoadClassesByResources();
			MakeItems();
		}
		
		private void LoadClassesByResources()
		{		
			classes = new List<string>();
			var objects = Resources.LoadAll(CUSTOM_ITEM_PATH, typeof(TextAsset));
			
			foreach (var obj in objects)
			{	
			 	var tex = (TextAsset)obj;	
				classes.Add(tex.name);
			}
        }

		private void MakeItems()
		{		
			foreach (var item in classes)
			{	
				try
				{
					// A TextAsset named AMEvents passes both checks because its entry is _ALL,
					// while names with no map entry are skipped without a log.
					if (maps.ContainsKey(item))
					{
						var mas = maps[item] as string[];
						
						if (Array.Exists(mas, s => currentPayment == s || "_ALL" == s))
						{
							// Any exception from adding a component is caught and logged for that
							// item alone, so the remaining plugins still load.
							gameObject.AddComponent(item);
							Debug.Log("Start plugin: " + item);
						}	
					}
				}
				catch(Exception ex)
				{
					Debug.LogException(ex);
				}
			}
		}
	}
}
