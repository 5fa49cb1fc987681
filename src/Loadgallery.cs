/*
 * Loads saved pictures from the app's persistent storage into a gallery grid and a second set of
 * main-screen images, girls first and then boys. After a delay, MainCalling hides every slot and
 * starts a chain in which CallLoader or CallLoader2 reads the next stored path from PlayerPrefs
 * and starts a coroutine. That coroutine loads one file, then calls the next loader, until the
 * counts run out. The fields pics and count carry the position from one step to the next.
 * updateGaler resets both fields and runs the chain again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;


public class LoadGallery : MonoBehaviour

{

    public GameObject screenshot_backround;
    private Sprite last_screenshot_save;

    public GameObject Gallery;
    public GameObject Main;


    public Image[] img;
    public GameObject[] imgObj;
    public Text[] Names;

    public Image[] imgMain;
    public GameObject[] MainImg;

    private UnityEngine.Object[] textures;
    /// <summary>
    /// Index of the next slot to fill in the parallel arrays. It starts at 2, so slots 0 and 1 are
    /// never filled here, and loading stops once it reaches 54.
    /// </summary>
    int count = 2;

    GameObject go;

    public string url = string.Empty;

    public string nameArt;
    public Text fileIS;

    int nameCount = 1;
    /// <summary>
    /// One-based number of the current picture, used to build PlayerPrefs keys. It counts through
    /// girls, then restarts at 1 for boys.
    /// </summary>
    int pics = 1;

    void Start()
    {

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
       
        // Waits five seconds before the first load pass.
        Invoke("MainCalling", 5f);

    }

    void MainCalling()

    {


        // Hides every slot first so that pictures from an earlier pass don't stay visible.
        for (int i = 0; i < img.Length; i++)
        {
            imgObj[i].SetActive(false);

        }

        for (int i = 0; i < MainImg.Length; i++)
        {
            MainImg[i].SetActive(false);

        }

        int GirlLen = PlayerPrefs.GetInt("GirlNum");

        int BoyLen = PlayerPrefs.GetInt("BoyNum");


        print("start is called" + GirlLen);
        // With GirlNum 0, pics 1 already exceeds it, so loading goes straight to boys. When both
        // counts are 0, nothing loads.
        if (pics <= GirlLen)
        {
            CallLoader();
        }
        else if (pics <= BoyLen)
        {
            CallLoader2();
        }


    }


    void CallLoader()
    {

        string CountName = PlayerPrefs.GetString("Girl" + pics);
        print("gkjgkgkg   " + CountName);

        // For pics 3 this reads the key "GirlPath3", which is taken as a path relative to
        // persistentDataPath.
        url = PlayerPrefs.GetString("GirlPath" + pics);
        print("URL is" + url + string.Empty + pics);
        StartCoroutine(Loader());
        print("loop" + count);

    }


    void CallLoader2()

    {

        string CountName = PlayerPrefs.GetString("Boy" + pics);
        print("gkjgkgkg   " + CountName);

        url = PlayerPrefs.GetString("BoyPath" + pics);
        print("URL is" + url + string.Empty + pics);
        StartCoroutine(Loader2());
        print("loop" + count);

    }

    IEnumerator Loader()
    {


        // Each picture waits a quarter second, so ten pictures take at least 2.5 seconds.
        yield return new WaitForSeconds(0.25f);



        print("inside loader loop" + count + url);


        string fileName = Path.Combine(Application.persistentDataPath, url);//path 




        // A missing file, a path without "Girl", or all slots used sends control to the skip
        // branch.
        if (File.Exists(fileName) && fileName.Contains("Girl") && count < 54)
        {

            nameArt = "Girl" + pics;


            byte[] bytes = File.ReadAllBytes(fileName);

            // LoadImage replaces the 73 by 73 size with the image's own dimensions.
            Texture2D texture = new Texture2D(73, 73);

            texture.LoadImage(bytes);

            // Frees the texture and sprites that an earlier pass loaded into this slot.
            if (img[count].sprite != null)
            {
                // Both old sprites share this texture, so destroying it once frees it for both.
                Destroy(img[count].sprite.texture);
                Destroy(img[count].sprite);
                Destroy(imgMain[count].sprite);
            }
            // The sprite covers the whole texture and has its pivot at the bottom-left corner.
            img[count].sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0, 0));


            imgObj[count].SetActive(true);

            imgMain[count].sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0, 0));
            // The thumbnail and main image get the same name, number and path, so a click on
            // either refers to the same file.
            imgMain[count].GetComponent<ClickPicture>().name = nameArt;
            imgMain[count].GetComponent<ClickPicture>().Number = pics;
            imgMain[count].GetComponent<ClickPicture>().path = fileName;

            imgObj[count].GetComponent<ClickPicture>().name = nameArt;
            imgObj[count].GetComponent<ClickPicture>().Number = pics;
            imgObj[count].GetComponent<ClickPicture>().path = fileName;

            // For a path ending "Girl1?Anna?x", splits[1] is "Anna", the text between the first
            // and second '?'.
            string[] splits = fileName.Split(new char[] { '?' });

            Names[count].text = splits[1];
            fileIS.text = fileName;
            MainImg[count].SetActive(true);


            // pics, count and nameCount advance only after a successful load.
            pics++;
            count++;
            nameCount++;

            int GirlLen = PlayerPrefs.GetInt("GirlNum");

            if (pics <= GirlLen)
            {
                CallLoader();
            }
            else
            {
                // The girl list is done, so pics restarts at 1 and the boy list continues in the
                // following slots.
                pics = 1;
                int BoyLen = PlayerPrefs.GetInt("BoyNum");

                if (pics <= BoyLen)
                {


                    CallLoader2();
                }
            }

        }
        else

        {
            print("file not found");
            // Only pics advances here, so the next picture that is found takes this same slot and
            // no gap is left.
            pics++;

            int GirlLen = PlayerPrefs.GetInt("GirlNum");

            if (pics <= GirlLen)
            {
                CallLoader();
            }
            else
            {
                pics = 1;
                int BoyLen = PlayerPrefs.GetInt("BoyNum");

                if (pics <= BoyLen)
                {


                    CallLoader2();
                }
            }

        }

    }


    IEnumerator Loader2()
    {
        yield return new WaitForSeconds(0.25f);
        print("inside loader loop" + count + url);


        string fileName = Path.Combine(Application.persistentDataPath, url);//path 





        // Unlike Loader, this only ever continues with boys, so the chain ends after the last boy.
        if (File.Exists(fileName) && fileName.Contains("Boy") && count < 54)
        {

            nameArt = "Boy" + pics;



            byte[] bytes = File.ReadAllBytes(fileName);


            Texture2D texture = new Texture2D(73, 73);

            texture.LoadImage(bytes);

            // Frees the texture and sprites that an earlier pass loaded into this slot.
            if (img[count].sprite != null)
            {
                Destroy(img[count].sprite.texture);
                Destroy(img[count].sprite);
                Destroy(imgMain[count].sprite);
            }
            img[count].sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0, 0));



            imgObj[count].SetActive(true);


            imgMain[count].sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0, 0));
            imgMain[count].GetComponent<ClickPicture>().name = nameArt;
            imgMain[count].GetComponent<ClickPicture>().Number = pics;
            imgMain[count].GetComponent<ClickPicture>().path = fileName;



            imgObj[count].GetComponent<ClickPicture>().name = nameArt;
            imgObj[count].GetComponent<ClickPicture>().Number = pics;
            imgObj[count].GetComponent<ClickPicture>().path = fileName;

            MainImg[count].SetActive(true);

            string[] splits = fileName.Split(new char[] { '?' });

            Names[count].text = splits[1];
            fileIS.text = fileName;



            count++;
            nameCount++;

            int BoyLen = PlayerPrefs.GetInt("BoyNum");


            pics++;
            print("start is called" + BoyLen);
            // Once pics passes BoyNum, no further loader starts.
            if (pics <= BoyLen)
            {
                CallLoader2();
            }


        }
        else
        {
            print("file not found");
            pics++;
            int BoyLen = PlayerPrefs.GetInt("BoyNum");
            if (pics <= BoyLen)
            {
                CallLoader2();
            }


        }



    }

    public void CloseGallery()
    {



        Gallery.SetActive(false);
        Main.SetActive(true);


    }
    public void updateGaler()
    {

        // Resets the counters so that the rerun refills from the first picture into slot 2.
        pics = 1;
        count = 2;
        Invoke("MainCalling", 5f);

    }

}
