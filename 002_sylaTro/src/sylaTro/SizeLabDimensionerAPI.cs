using System;
using System.Configuration;
using System.Text;
using Newtonsoft.Json;
using RestSharp;

namespace sylaTro
{
    /// <summary>
    /// Client of the dimensioner's REST service (base address in the "SizeLabUrl" setting). It
    /// returns the last measurement taken for a barcode; an empty response (Id null) when none.
    /// </summary>
    public class SizeLabDimensionerAPI
    {
        private string _token = "";

        /// <summary>
        /// Keeps the Basic credentials sent with every call.
        /// </summary>
        public void SetToken(string usuario, string password)
        {
            _token = Convert.ToBase64String(Encoding.UTF8.GetBytes((usuario ?? "") + ":" + (password ?? "")));
        }

        public SizeLabs_ApiResponse.SizeLabsApiResponse GetData(string codigo)
        {
            var vacio = new SizeLabs_ApiResponse.SizeLabsApiResponse();
            string url = ConfigurationManager.AppSettings["SizeLabUrl"];
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(codigo))
                return vacio;
            var client = new RestClient(url.TrimEnd('/'));
            var request = new RestRequest("/api/measurements/" + Uri.EscapeDataString(codigo), Method.GET);
            request.AddHeader("Authorization", "Basic " + _token);
            IRestResponse response = client.Execute(request);
            if (!response.IsSuccessful || string.IsNullOrWhiteSpace(response.Content))
                return vacio;
            return JsonConvert.DeserializeObject<SizeLabs_ApiResponse.SizeLabsApiResponse>(response.Content) ?? vacio;
        }
    }
}

namespace sylaTro.SizeLabs_ApiResponse
{
    /// <summary>
    /// A dimensioner measurement: sizes in millimetres, weight as text, photo links and the label
    /// OCR result.
    /// </summary>
    public class SizeLabsApiResponse
    {
        [JsonProperty("id")] public string Id { get; set; }
        [JsonProperty("height")] public double? Height { get; set; }
        [JsonProperty("width")] public double? Width { get; set; }
        [JsonProperty("length")] public double? Length { get; set; }
        [JsonProperty("weight")] public string Weight { get; set; }
        [JsonProperty("photos")] public Uri[] Photos { get; set; } = new Uri[0];
        [JsonProperty("ocrData")] public OcrData OcrData { get; set; }
    }

    public class OcrData
    {
        [JsonProperty("predictions")] public OcrPredictions Predictions { get; set; }
    }

    public class OcrPredictions
    {
        [JsonProperty("data")] public OcrPredictionData Data { get; set; }
    }

    public class OcrPredictionData
    {
        [JsonProperty("input")] public Uri Input { get; set; }
        [JsonProperty("predictions")] public LabelPredictions Predictions { get; set; }
    }

    public class LabelPredictions
    {
        [JsonProperty("recipientVirtualMailbox")] public string RecipientVirtualMailbox { get; set; }
    }
}
