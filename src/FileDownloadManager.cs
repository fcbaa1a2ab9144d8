/*
 * Queues in-app product images whose saved copy is missing or out of date, then downloads them one
 * at a time. Each image is written as a PNG under the avatar directory, its URL is recorded in
 * PlayerPrefs, and ImageDownloaded is raised. Callers fill the queue through DownloadInAppImage.
 * Update starts a coroutine only when the network is up, the queue is non-empty and no download is
 * running. The coroutine dequeues the item and clears isDownloading when it ends. Helpers read
 * saved bytes back and turn them into a sprite.
 */
using System;
using Analytics;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Melvizo.Data;
using NordaVel.Utils;
using CymeRel.Structs;
using libjingleCSharp.Source.talk_base.TalkEventArgs;

public class FileDownloadManager : MonoSingleton<FileDownloadManager>
{

    #region Fields

    public event EventHandler<GenericEventArgs<DownloadData>> ImageDownloaded;
    public bool isDownloading = false;


#pragma warning disable 0649
    /// <summary>
    /// Created on first use. Its head is the item being downloaded, and it stays queued until the
    /// coroutine finishes.
    /// </summary>
    public Queue<DownloadData> downloadableLink;
#pragma warning restore 0649
    #endregion

    #region public functions

    /// <summary>
    /// downloading the products image of inn app
    /// </summary>
    public void DownloadInAppImage(List<InAppProductInfo> proInfo)
    {
        if (downloadableLink == null)
        {
            downloadableLink = new Queue<DownloadData>();
        }
		foreach(InAppProductInfo pInfo in proInfo)
        {
            DownloadData dataTocheck = new DownloadData(pInfo.getImageUrlLink(),pInfo.getProductId());
            // Only the saved file and preference are checked, not what is already queued.
            if (picNeededToDownload(dataTocheck))
            {
                downloadableLink.Enqueue(dataTocheck);
            }
        }
    }
    #endregion

    #region Private functions

    /// <summary>
    /// Update the downloading status
    /// </summary>
    void Update()
    {
        if (MelvizoUtils.IsNetworkAvailable() == false)
        {
            return;
        }
        if ((downloadableLink != null) && (downloadableLink.Count > 0) && (!isDownloading))
        {
            // Set before the coroutine starts so later frames do not begin a second download while
            // this one runs.
            isDownloading = true;
            // Peek, not Dequeue: the item stays at the head until DownloadNewImage removes it.
            StartCoroutine(DownloadNewImage(downloadableLink.Peek()));
        }
    }

    /// <summary>
    /// DownloadNewImage
    /// </summary>
    /// <param name="download"></param>
    private IEnumerator DownloadNewImage(DownloadData download)
    {
        Debug.LogError("Inside DownloadNewImage : Going to download Offer image : " + "Link : " + download.url);
        WWW request = new WWW(download.url);
        yield return request;
        if (request.error == null)
        {
            handleImage(download, request.bytes);
            request.Dispose();
            request = null;
            Resources.UnloadUnusedAssets();
        }
        else
        {
            Debug.LogError(request.error + " :Image downloading returns an error " + download.url);
            request.Dispose();
            request = null;
            Resources.UnloadUnusedAssets();
            // A failed item is not retried. After a two-second pause it is dropped like a finished
            // one.
            yield return new WaitForSeconds(2f);
        }
        // Runs on both success and failure, removing the same item Update peeked.
        downloadableLink.Dequeue();
        isDownloading = false;
    }

    /// <summary>
    /// Handling the image and saving the to the path
    /// Downloaded image
    /// </summary>
    /// <param name="dataNewOne"></param>
    /// <param name="imageBytes"></param>
    public void handleImage(DownloadData dataNewOne, byte[] imageBytes)
    {

        Debug.LogError("inside handleImage of File Download Helper>>>>>>>");
        // For example, pathInitial "gem_pack" gives AVATAR_DIRECTORY + "//gem_pack.png". This must
        // match the name built in picNeededToDownload.
        string fileName = AppData.AVATAR_DIRECTORY +"//" + dataNewOne.pathInitial + ".png";
        // The URL is saved before the file is written. Because picNeededToDownload also requires
        // the file to exist, a missing file still triggers a new download.
        PlayerPrefs.SetString(dataNewOne.pathInitial, dataNewOne.url);
        if (File.Exists(fileName))
        {
            File.Delete(fileName);
        }
        Debug.LogError("inside handleImage of File Download Helper>>>>>>> 1 >>>>>>");
        File.WriteAllBytes(fileName, imageBytes);
        Debug.LogError("inside handleImage of File Download Helper>>>>>>> 2 >>>>>>>");
        // The event is null when nothing has subscribed.
        if (ImageDownloaded != null)
        {
            Debug.LogError("inside handleImage of File Download Helper>>>>>>> 3 >>>>>>");
            ImageDownloaded(this, new GenericEventArgs<DownloadData>(dataNewOne));
        }
    }

    #region GET-SET functions

    /// <summary>
    /// checking image to be download.
    /// </summary>
    /// <param name="dataCheck"></param>
    /// <returns></returns>
    public bool picNeededToDownload(DownloadData dataCheck)
    {
        string fileName = AppData.AVATAR_DIRECTORY + "//" + dataCheck.pathInitial + ".png";
        string urlTemp = PlayerPrefs.GetString(dataCheck.pathInitial, string.Empty);
        // Returns false only when a non-empty saved URL equals the current one and the file
        // exists. If the product's URL changes, this returns true and the image is fetched again.
        if ((string.IsNullOrEmpty(urlTemp) == false) && (urlTemp.Equals(dataCheck.url)) && (File.Exists(fileName)))
        {
            return false;
        }
        return true;
    }

    public byte[] getSavedImage(string path)
    {
        if (File.Exists(path))
        {
            return File.ReadAllBytes(path);
        }
        else
        {
            // The caller must handle null when no file exists at the path.
            return null;
        }
    }
    public Sprite getSpriteFromByteArray(byte[] imageArray_)
    {

        // The 4x4 size is only initial. LoadImage resizes the texture to the decoded image.
        Texture2D texture = new Texture2D(4, 4, TextureFormat.ARGB32, false);
        texture.LoadImage(imageArray_);
        // The rect covers the whole texture, and the pivot is at its centre.
        return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
    }
    #endregion
    #endregion

}
