/*
 * Downloads a text feed of cross-promotion entries, parses it into IASOne records in the static
 * allIAS list, and publishes the first three into Config. Start resets the list and begins the
 * request; the coroutine parses the text on success and only logs on error. Each line is split on
 * '|' into up to eight fields. When more than two entries remain, texts and links go into Config
 * at once, and four images are fetched by separate coroutines that fill Config textures as each
 * one finishes, in no set order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One feed entry; fields are filled in the order they appear in a line and stay null when the line
/// is short.
/// </summary>
public class IASOne
{
	public string ID;
	public string LinkAndroid;
	public string LinkIos;
	public string ImagePub;
	public string ImageIcon;
	public string txt1;
	public string txt2;
	public string txt3;
	
	/// <summary>
	/// Joins all fields with " - "; null fields come out as empty text.
	/// </summary>
	public string showString()
	{
		return ID + " - "
		+ LinkAndroid + " - " 
		+ LinkIos + " - " 
		+ ImagePub + " - " 
		+ ImageIcon + " - " 
		+ txt1 + " - " 
		+ txt2 + " - " 
		+ txt3;
	}
}

public class IASPerso : MonoBehaviour
{	
	/// <summary>
	/// Static, so the parsed list outlives this component; it is null until Start runs.
	/// </summary>
	public static List<IASOne> allIAS = null;

	// The feed's address, a setting as a Unity scene would set it.
	public string cURL = "https://www.northwind-studio.example/IAS/IAS.php";

	private void Start()
	{
		allIAS = new List<IASOne>();
		
        WWW www = new WWW(cURL);
        StartCoroutine(WaitForGetRequest(www, 0));
	}
	
	private IEnumerator WaitForGetRequest(WWW www, int type)
	{
		yield return www;
		
        if (www.error == null)
        {
			LoadIAS(www.text);
        } else {
			if(Config.DEBUG) {
				Debug.Log("IASPerso Error : " + www.error);
			}
		}
    }
	
	private void LoadIAS(string response)
	{
       if (response.Length>0) {
			string[] allCards = response.Split('\n');
			// Stops one short of the last split piece, so text after the final newline is not
			// parsed; e.g. "a\nb\n" splits into three pieces and only two are read.
			for (int i=0; i<allCards.Length-1; i++)
			{
				string card = allCards[i];
				string[] allstats = card.Split('|');
				
				IASOne tmpCard = new IASOne();
				
				if(allstats.Length>0) {
					tmpCard.ID = allstats[0];
				}
				if(allstats.Length>1) {
					tmpCard.LinkAndroid = allstats[1];
				}
				if(allstats.Length>2) {
					tmpCard.LinkIos = allstats[2];
				}
				if(allstats.Length>3) {
					tmpCard.ImagePub = allstats[3];
				}
				if(allstats.Length>4) {
					tmpCard.ImageIcon = allstats[4];
				}
				if(allstats.Length>5) {
					tmpCard.txt1 = allstats[5];
				}
				if(allstats.Length>6) {
					tmpCard.txt2 = allstats[6];
				}
				if(allstats.Length>7) {
					tmpCard.txt3 = allstats[7];
				}
				
				// Keeps only lines with all eight fields and an ID different from Config.ID; e.g.
				// "x|a|b|c|d|e|f|g" has eight pieces and is kept unless x equals Config.ID.
				if(tmpCard.ID!=Config.ID && allstats.Length>7) {
					allIAS.Add(tmpCard);
				}
			}
       }
		
		// Indexes 0 to 2 are read, so at least three entries are needed; with fewer, Config is
		// left unchanged.
		if(allIAS.Count>2) {
			Config.ias_line1 = allIAS[0].txt1;
			Config.ias_line2 = allIAS[0].txt2;
			Config.ias_line3 = allIAS[0].txt3;
			
			// Index 0 is the icon; 1 to 3 are the large images of entries 0, 1 and 2, and the
			// index picks the Config field in WaitForGetRequestImage.
			DownloadImage(allIAS[0].ImageIcon, 0);
			
			Config.ias_url1 = allIAS[0].LinkAndroid;
			DownloadImage(allIAS[0].ImagePub, 1);

			Config.ias_url2 = allIAS[1].LinkAndroid;
			DownloadImage(allIAS[1].ImagePub, 2);

			Config.ias_url3 = allIAS[2].LinkAndroid;
			DownloadImage(allIAS[2].ImagePub, 3);
		}
    }
	
	private void DownloadImage(string url, int currentTexture) {
		WWW www = new WWW(url);
		StartCoroutine(WaitForGetRequestImage(www, currentTexture));
	}
	
	private IEnumerator WaitForGetRequestImage(WWW www, int currentTexture)
	{
		yield return www;

        // On a failed download the matching Config texture keeps its previous value.
        if (www.error == null)
        {
			if(currentTexture == 0) {
				Config.ias_imageicon1 = www.texture;
			}
			if(currentTexture == 1) {
				Config.ias_image1 = www.texture;
			}
			if(currentTexture == 2) {
				Config.ias_image2 = www.texture;
			}
			if(currentTexture == 3) {
				Config.ias_image3 = www.texture;
			}
        }
		
	}
}
