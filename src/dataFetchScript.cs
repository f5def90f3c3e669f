using UnityEngine;

internal class dataFetchScript : MonoBehaviour
{
    // Reference to the DB class
    private DB db;
	public string gameAbbrev = string.Empty;
	public string Account = string.Empty;

    // Hold our results
    public WWW results;
    /// <summary>
    /// Needs a GameObject named "DB". results is still loading on return, and DB's coroutine stores
    /// the plan.
    /// </summary>
    private void Start()
    {
        // Find and get the DB class
        db = GameObject.Find("DB").GetComponentInChildren<DB>();

        // Get our data from the server
        results = db.GET("http://www.adconfig.example/getdata/" + Account + ".php?ID=" + gameAbbrev);
    }
}
