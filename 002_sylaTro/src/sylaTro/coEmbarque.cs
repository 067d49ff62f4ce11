/*
 * Gathers a company's outgoing mail settings into one MailSetting object, filling each field from
 * its own lookup keyed by the same company id.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Media;
using System.Speech.Synthesis;
using RestSharp;
using HidLibrary;
using Newtonsoft.Json;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using System.Drawing.Imaging;
using DevExpress.Utils;
using ExcelDataReader;
using Twilio;
using Twilio.Clients;
using DevExpress.XtraPivotGrid;
using System.Web;
using DevExpress.XtraLayout;
using System.Security.Cryptography;
using System.Speech.Synthesis.TtsEngine;
using BarcodeLib;
using DevExpress.XtraBars.Ribbon;
using System.Configuration.Internal;
using System.Xml.Serialization;
using Microsoft.CognitiveServices.Speech;
using Microsoft.CognitiveServices.Speech.Audio;
using Google.Api.Gax.Grpc;
using Google.Cloud.Vision.V1;

namespace sylaTro
{
    public partial class coEmbarque
    {
        /// <summary>
        /// Each call builds a new MailSetting and runs seven separate lookups, one per field, all
        /// passed the same CompaniaIDs value.
        /// </summary>
        public MailSetting MailConf(string CompaniaIDs)
        {

            MailSetting Mail = new MailSetting();
            Mail.smtp = MasivoSmtp(CompaniaIDs);
            Mail.Port = MasivoSmtpPort(CompaniaIDs);
            Mail.From = MasivoSmtpFrom(CompaniaIDs);
            Mail.USer = MasivoSmtpUser(CompaniaIDs);
            Mail.Tema = MasivoSmtpSmtp_Tema(CompaniaIDs);
            // bool.Parse accepts only "True" or "False", case-insensitive and with surrounding
            // whitespace allowed. It throws on any other text, including "1" or "yes", and on
            // null, so the method then returns nothing.
            Mail.ssl = bool.Parse(MasivoSmtpSSL(CompaniaIDs));
            Mail.Pass = MasivoSmtpPass(CompaniaIDs);
            return Mail;
        }
    }
}
