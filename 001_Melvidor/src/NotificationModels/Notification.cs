/*
 * Models a notification for Newtonsoft.Json, with each property mapped to a lowerCamelCase JSON
 * key of the same name. HubClient registers this type as the payload of one hub method, so pushed
 * messages arrive as instances of it. The properties only read and write their backing fields,
 * with no validation.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using NotificationParameters;

namespace NotificationModels
{
    #nullable disable
    public class Notification
    {
        private int id;
        private string icon;
        private string title;
        private string content;
        private int type;
        private DateTime date;
        private string service;
        private string baseUrl;
        private string url;
        private List<NotificationParameter> parameters;
        [JsonProperty(PropertyName = "id")]
        public int Id
        {
            get => id;
            set => id = value;
        }
        [JsonProperty(PropertyName = "icon")]
        public string Icon
        {
            get => icon;
            set => icon = value;
        }
        [JsonProperty(PropertyName = "title")]
        public string Title
        {
            get => title;
            set => title = value;
        }
        [JsonProperty(PropertyName = "content")]
        public string Content
        {
            get => content;
            set => content = value;
        }
        /// <summary>
        /// Type is a plain int, and this class gives its values no meaning.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public int Type
        {
            get => type;
            set => type = value;
        }
        /// <summary>
        /// Date is not nullable, so a message without "date" leaves it at DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "date")]
        public DateTime Date
        {
            get => date;
            set => date = value;
        }
        [JsonProperty(PropertyName = "service")]
        public string Service
        {
            get => service;
            set => service = value;
        }
        [JsonProperty(PropertyName = "baseUrl")]
        public string BaseUrl
        {
            get => baseUrl;
            set => baseUrl = value;
        }
        [JsonProperty(PropertyName = "url")]
        public string Url
        {
            get => url;
            set => url = value;
        }
        /// <summary>
        /// The field has no initializer, so Parameters stays null when the JSON has no "parameters"
        /// key.
        /// </summary>
        [JsonProperty(PropertyName = "parameters")]
        public List<NotificationParameter> Parameters
        {
            get => parameters;
            set => parameters = value;
        }
    }
}
