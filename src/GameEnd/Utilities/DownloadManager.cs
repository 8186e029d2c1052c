/*
 * Downloads each queued URL synchronously into its file, using one shared static RestClient;
 * AddItem drains the whole queue before it returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RestSharp;

namespace GameEnd.Utilities
{
    public static class DownloadManager
    {
        private static List<Item> DownloadQueue = new List<Item>();
        private static RestClient RestClientInstance = new RestClient();

        public static void AddItem(string url, string fileName)
        {
            Item item = new Item { Url = url, FileName = fileName };

            DownloadQueue.Add(item);

            StartQueue();
        }

        public static void StartQueue()
        {
            for (int i = 0; i < DownloadQueue.Count; i++)
            {
                // The base URL is reset for each item and the resource path is empty, so the
                // request targets the queued URL itself.
                RestClientInstance.BaseUrl = new Uri(DownloadQueue[i].Url);
                RestRequest request = new RestRequest("", Method.GET);
                byte[] data = RestClientInstance.DownloadData(request);
                File.WriteAllBytes(DownloadQueue[i].FileName, data);
                // Removing the item and stepping i back keeps i at 0. With two items, i goes 0,
                // -1, 0, -1, and then the loop ends. An exception leaves the item at the head of
                // the queue.
                DownloadQueue.RemoveAt(i);
                i--;
            }
        }

        public static void StopQueue()
        {

        }

        public class Item
        {
            public string Url { get; set; }
            public string FileName { get; set; }
        }
    }
}
