/*
 * Drives the default proximity (NFC) device in one of three active modes. ChangeNFCMode cancels
 * any current publication and subscription, records the new mode, and in Receive mode subscribes
 * for messages of the shared MIME type, forwarding their text to SmartphoneDirect. In the two send
 * modes nothing is published until a peer arrives. ProximityDeviceArrived then publishes either an
 * NDEF record naming the Android package or the string set by setSoftApRecord. StopMessage clears
 * everything and returns to None.
 */
using System;
using System.Text;
using Windows.Networking.Proximity;
using System.Runtime.InteropServices.WindowsRuntime;

using log4net;
using System.Reflection;

namespace DeviceControls
{
    class NfcManager
    {

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// This prefix is joined with the MIME type given to the constructor to form the message
        /// type used both to publish and to subscribe.
        /// </summary>
        private const string MimeTypeWindows = "WindowsMime.application";

        public class NFCReveivedMessageEventArgs : EventArgs
        {
            public String NFCMessage;
            public NFCReveivedMessageEventArgs() { }
        }

        public delegate void NFCReveivedMessageEventHandler(object sender, NFCReveivedMessageEventArgs e);
        public event NFCReveivedMessageEventHandler NFCReveivedMessage;


        private readonly ProximityDevice NFCDevice;
        /// <summary>
        /// Publication and subscription ids use -1 to mean that none is active. Every stop path
        /// resets them to -1, so a later stop call is skipped.
        /// </summary>
        private long PublishedUriId;

        private long SubscriptionID;

        public enum NFCMode { None, Receive, SendAndroidPck, SendAPInfo}

        public bool NfcStatePrev { get; set; }

        private string MimeTypeForOtherDevice;

        private NFCMode CurrentNFCMode;

        public static void PrintDebugMessage(string s)
         {
            logger.Debug(s);
        }

        const int DRS_RADIO_INVALID = 5;
        public NfcManager(String mimeTypeForOtherDevice)
        {
            PublishedUriId = -1;
            SubscriptionID = -1;
            MimeTypeForOtherDevice = mimeTypeForOtherDevice;

            if (this.NFCDevice == null)
            {
                PrintDebugMessage("NfcManager initialize");
                // GetDefault returns null when no proximity device exists; then no handlers are
                // attached, and the arrival and departure logic never runs.
                NFCDevice = ProximityDevice.GetDefault();
                if (NFCDevice != null)
                {
                    this.NFCDevice.DeviceArrived += ProximityDeviceArrived;
                    this.NFCDevice.DeviceDeparted += ProximityDeviceDeparted;
                }
            }
        }


        private void ProximityDeviceArrived(ProximityDevice device)
        {
            PrintDebugMessage("ProximityDeviceArrived : " + CurrentNFCMode);
            if (CurrentNFCMode == NFCMode.None) return;

            if (CurrentNFCMode == NFCMode.SendAndroidPck)
            {

                NdefAndroidAppStart rec = new NdefAndroidAppStart(NfcUtils.PackageNameMeeting);

                // A publish ID of -1 means that nothing is being published.
                if (PublishedUriId != -1)			// stop the previous publication
                {
                    NFCDevice.StopPublishingMessage(PublishedUriId);

                }
                // Each arrival replaces the previous publication, so only one message is published
                // at a time. The record carries PackageNameMeeting as its payload.
                PublishedUriId = NFCDevice.PublishBinaryMessage("NDEF", GetBufferFromBytes(rec.ToByteArray()));

                PrintDebugMessage("Published Tag : " + Encoding.UTF8.GetString(rec.ToByteArray()));
            }
            else if (CurrentNFCMode == NFCMode.SendAPInfo)
            {

                if (PublishedUriId != -1)			// stop the previous publication
                {
                    NFCDevice.StopPublishingMessage(PublishedUriId);
                }
                // The soft AP string is published as UTF-8 bytes, so setSoftApRecord must have
                // supplied it before a peer arrives in this mode.
                PublishedUriId = NFCDevice.PublishBinaryMessage
                   (MimeTypeWindows + "/" + this.MimeTypeForOtherDevice, GetBufferFromBytes(Encoding.UTF8.GetBytes(mSoftApStr)));
            }
            else if (CurrentNFCMode == NFCMode.Receive)
            {
                //何もしなくてよいかと
            }
        }

        private static Windows.Storage.Streams.IBuffer GetBufferFromBytes(byte[] bytes)
        {
            using (var dataWriter = new Windows.Storage.Streams.DataWriter())
            {
                dataWriter.UnicodeEncoding = Windows.Storage.Streams.UnicodeEncoding.Utf8;
                dataWriter.WriteBytes(bytes);
                // DetachBuffer hands the written bytes out as an IBuffer before the writer is
                // disposed.
                return dataWriter.DetachBuffer();
            }
        }


        private void MessageReceived(ProximityDevice device, ProximityMessage message)
        {
            PrintDebugMessage("MessageReceived : " + CurrentNFCMode);
            if (CurrentNFCMode == NFCMode.None) return;
            if (CurrentNFCMode == NFCMode.SendAndroidPck) return;
            if (CurrentNFCMode == NFCMode.SendAPInfo) return;
            if (CurrentNFCMode == NFCMode.Receive)
            {
                // Only Receive mode forwards a message; in every other mode the message is
                // dropped.
                SmartphoneDirect.NFCReveivedMessage(message.DataAsString);
            }
        }

        private void ProximityDeviceDeparted(ProximityDevice device)
        {
            PrintDebugMessage("ProximityDeviceDeparted : " + CurrentNFCMode);
            if (CurrentNFCMode == NFCMode.None) return;
            if (CurrentNFCMode == NFCMode.SendAndroidPck) return;
            if (CurrentNFCMode == NFCMode.SendAPInfo) return;
            if (CurrentNFCMode == NFCMode.Receive)
            {
                //何もしなくて良いかと。
            }
        }
        public void StopMessage()
        {
            PrintDebugMessage("StopMessage");
            if (PublishedUriId != -1)
            {
                NFCDevice.StopPublishingMessage(PublishedUriId);
                PublishedUriId = -1;
            }
            if (SubscriptionID != -1)
            {
                NFCDevice.StopSubscribingForMessage(SubscriptionID);
                SubscriptionID = -1;
            }
            CurrentNFCMode = NFCMode.None;
        }

        public void ChangeNFCMode(NFCMode targetMode)
        {
            PrintDebugMessage("ChangeNFCMode : " + targetMode);
            // Clearing the old publication and subscription first means a mode switch never leaves
            // a stale message or handler active.
            if (PublishedUriId != -1)
            {
                NFCDevice.StopPublishingMessage(PublishedUriId);
                PublishedUriId = -1;
            }
            if (SubscriptionID != -1)
            {
                NFCDevice.StopSubscribingForMessage(SubscriptionID);
                SubscriptionID = -1;
            }
            CurrentNFCMode = targetMode;
            // Send modes do no work here, because they publish only on the next device arrival.
            if (targetMode == NFCMode.Receive && NFCDevice != null)
            {
                SubscriptionID = NFCDevice.SubscribeForMessage(
                    MimeTypeWindows + "/" + this.MimeTypeForOtherDevice,
                    new MessageReceivedHandler(MessageReceived));
            }
        }

        public NFCMode GetCurrentNFCMode()
        {
            return CurrentNFCMode;
        }

        SoftAPRecord mRecord = new SoftAPRecord();
        String mSoftApStr;
        public void setSoftApRecord(String strData)
        {
            mSoftApStr = strData;
        }
    }
}
