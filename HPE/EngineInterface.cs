/*
 * Keeps one TCP link to the engine, driven by polling rather than callbacks. Update resolves the
 * host and starts a non-blocking connect, then finishes it on a later call. After that it reads
 * whatever bytes are waiting and cuts them into framed messages. Both directions share one frame:
 * a kind byte, a 32-bit text length, the UTF-8 text, a 32-bit data length and the data. The public
 * commands all funnel through Send and SendWithData into SendMessage, which drops the message when
 * no link is up. All state is static; Close resets it, and while a host is kept, Update
 * reconnects.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace HPE
{
    /// <summary>
    /// The editor's link to the running engine: every edit is a command sent over a local TCP port,
    /// and the engine's messages come back through CommandMessageReceived.
    /// </summary>
    public static class EngineInterface
    {
        public class MessageReceivedEventArgs : EventArgs
        {
            public string Text { get; set; }
            /// <summary>
            /// Always an array, possibly empty, because it is copied out of the receive buffer.
            /// </summary>
            public byte[] Data { get; set; }
        }

        public class ConnectdEventArgs : EventArgs
        {
        }

        public delegate void messageReceived(MessageReceivedEventArgs e);
        public delegate void connected(ConnectdEventArgs e);

        public static event messageReceived CommandMessageReceived;
        public static event connected OnConnected;

        /// <summary>
        /// May be null; every use goes through ?. so a null Output simply silences log text and
        /// link notices.
        /// </summary>
        public static Output Output { get; set; }

        /// <summary>
        /// Null means no connection is wanted, and Update returns at once.
        /// </summary>
        private static string mHost;
        private static int mPort;
        private static Socket mSocket;
        /// <summary>
        /// The pending BeginConnect result; it is null whenever mSocket is null.
        /// </summary>
        private static IAsyncResult mConnecting;
        private static bool mConnected;
        /// <summary>
        /// Bytes received but not yet cut into whole messages. A partial message waits here across
        /// Update calls.
        /// </summary>
        private static List<byte> mReceived = new List<byte>();

        /// <summary>Records the engine's address; Update connects to it.</summary>
        public static void OpenConnection(string host, int port)
        {
            // Any existing socket is kept. The new address takes effect only when Update next
            // creates a socket after a Close.
            mHost = host;
            mPort = port;
        }

        public static void CloseAllConnections()
        {
            Close();
            // Clearing the host after Close stops Update from reconnecting, which is the
            // difference from Drop.
            mHost = null;
        }

        /// <summary>
        /// Called every 100 ms on the UI thread: starts a connection when there is none (without
        /// waiting for it), raises OnConnected once it is up, and raises CommandMessageReceived for
        /// each whole message that has arrived.
        /// </summary>
        public static void Update()
        {
            if (mHost == null)
                return;

            if (mSocket == null)
            {
                // Only IPv4 addresses are used; First throws when the host resolves to none.
                IPAddress address = Dns.GetHostAddresses(mHost).First(a => a.AddressFamily == AddressFamily.InterNetwork);
                mSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // BeginConnect returns at once, and its result is checked on later calls, so the
                // UI thread never waits on the connect.
                mConnecting = mSocket.BeginConnect(address, mPort, null, null);
            }

            if (!mConnected)
            {
                // Still connecting: there is nothing to read yet.
                if (!mConnecting.IsCompleted)
                    return;
                try
                {
                    // EndConnect throws SocketException when the connect was refused, and that
                    // case goes to the retry below.
                    mSocket.EndConnect(mConnecting);
                }
                catch (SocketException)
                {
                    // Nothing listens yet: try again on the next update.
                    Close();
                    return;
                }
                // Set before the event so a handler can already send. OnConnected fires after
                // every successful connect, including each reconnect.
                mConnected = true;
                if (OnConnected != null)
                    OnConnected(new ConnectdEventArgs());
            }

            try
            {
                // Readable with nothing to read means the engine closed its end.
                if (mSocket.Poll(0, SelectMode.SelectRead) && mSocket.Available == 0)
                {
                    Drop();
                    return;
                }
                while (mSocket.Available > 0)
                {
                    // The buffer is sized to Available, and Take(count) keeps only the bytes
                    // Receive actually filled.
                    byte[] buffer = new byte[mSocket.Available];
                    int count = mSocket.Receive(buffer);
                    mReceived.AddRange(buffer.Take(count));
                }
            }
            catch (SocketException)
            {
                Drop();
                return;
            }

            // Each message leaves the buffer before it is handled, so a handler that runs the
            // message loop (a message box) may call Update again.
            while (mReceived.Count >= 9)
            {
                // Worked frame: kind 2, text "ok" and 3 data bytes make 14 bytes. The text length
                // sits at offsets 1–4 and the text at 5–6. The data length sits at 7–10 (5 +
                // textLength), and the data at 11–13 (9 + textLength). The checks need 9, then 9 +
                // 2 = 11, then 14 bytes; if one fails, the loop stops and waits for more.
                int textLength = BitConverter.ToInt32(mReceived.GetRange(1, 4).ToArray(), 0);
                if (mReceived.Count < 9 + textLength)
                    break;
                int dataLength = BitConverter.ToInt32(mReceived.GetRange(5 + textLength, 4).ToArray(), 0);
                if (mReceived.Count < 9 + textLength + dataLength)
                    break;
                byte kind = mReceived[0];
                string text = Encoding.UTF8.GetString(mReceived.GetRange(5, textLength).ToArray());
                byte[] data = mReceived.GetRange(9 + textLength, dataLength).ToArray();
                mReceived.RemoveRange(0, 9 + textLength + dataLength);

                // Kind 1 is log text, and its data is ignored. Any other kind goes to
                // CommandMessageReceived, and with no subscriber that message is discarded.
                if (kind == 1)
                {
                    Output?.WriteLine(text);
                }
                else if (CommandMessageReceived != null)
                {
                    CommandMessageReceived(new MessageReceivedEventArgs { Text = text, Data = data });
                }
            }
        }

        public static void Shutdown()
        {
            CloseAllConnections();
        }

        /// <summary>
        /// Leaves mHost alone, so the next Update starts a fresh connect.
        /// </summary>
        private static void Close()
        {
            if (mSocket != null)
                mSocket.Close();
            mSocket = null;
            mConnecting = null;
            mConnected = false;
            // Discarding leftover bytes keeps half a message from an old link from misframing the
            // first message of the next one.
            mReceived.Clear();
        }

        /// <summary>
        /// Used for every failure after the link is up, so the link is rebuilt on the next Update
        /// rather than given up.
        /// </summary>
        private static void Drop()
        {
            Close();
            Output?.WriteLine("Lost the link to the engine; reconnecting.");
        }

        private static void SendMessage(string text, byte[] data)
        {
            // Messages are not queued: anything sent before OnConnected, or between a drop and a
            // reconnect, is lost.
            if (!mConnected)
            {
                Output?.WriteLine("No link to the engine; dropped: " + text);
                return;
            }

            byte[] textBytes = Encoding.UTF8.GetBytes(text);
            data = data ?? new byte[0];
            var message = new MemoryStream();
            // Outgoing frames always have kind 0. For example, "togglegrid" with no data is 1 + 4
            // + 10 + 4 = 19 bytes.
            message.WriteByte(0);
            message.Write(BitConverter.GetBytes(textBytes.Length), 0, 4);
            message.Write(textBytes, 0, textBytes.Length);
            message.Write(BitConverter.GetBytes(data.Length), 0, 4);
            message.Write(data, 0, data.Length);
            try
            {
                mSocket.Send(message.ToArray());
            }
            catch (SocketException)
            {
                Drop();
            }
        }

        /// <summary>Sends the command with its arguments separated by spaces, bools as 1/0.</summary>
        private static void Send(string command, params object[] args)
        {
            SendWithData(command, null, args);
        }

        private static void SendWithData(string command, byte[] data, params object[] args)
        {
            string text = command;
            foreach (object arg in args)
            {
                // With invariant culture, numbers use a dot; e.g. SelectBlockGroup(3, true) sends
                // "selectblockgroup 3 1". A null argument converts to an empty string, leaving two
                // spaces in a row.
                string value = arg is bool ? ((bool)arg ? "1" : "0") : Convert.ToString(arg, CultureInfo.InvariantCulture);
                text += " " + value;
            }
            SendMessage(text, data);
        }

        public static void ActivateWindow(bool active) { Send("activatewindow", active); }
        public static void AddBlockGroup(string name) { Send("addblockgroup", name); }
        public static void AddBlockTransformationKeyframe(string name) { Send("addblocktransformationkeyframe", name); }
        public static void AddSelectedBlock(uint blockId) { Send("addselectedblock", blockId); }
        public static void CenterOnSelectedBlock() { Send("centeronselectedblock"); }
        public static void ChangeBlockTransformationKeyframe(string index) { Send("changeblocktransformationkeyframe", index); }
        public static void ClearSelection() { Send("clearselection"); }
        public static void DeleteBlockTransformationKeyframe(int index) { Send("deleteblocktransformationkeyframe", index); }
        /// <summary>
        /// The ids array becomes the params array itself, so each id is its own argument: [4, 7]
        /// sends "deleteselectedblocks 4 7", and an empty list sends the bare command.
        /// </summary>
        public static void DeleteSelectedBlocks(List<uint> blockIds) { Send("deleteselectedblocks", blockIds.Cast<object>().ToArray()); }
        public static void ForceSelectedBlocksInKeyframe() { Send("forceselectedblocksinkeyframe"); }
        public static void KeyframeBlockDeletionConfirmation(bool confirmed) { Send("keyframeblockdeletionconfirmation", confirmed); }
        /// <summary>
        /// The time goes before the name, the reverse of the parameter order.
        /// </summary>
        public static void ModifyBlockTransformationTime(string index, string name, string time) { Send("modifyblocktransformationtime", index, time, name); }
        public static void NewLevel() { Send("newlevel"); }
        public static void RandomizeBlockRotation() { Send("randomizeblockrotation"); }
        public static void RemoveBlockGroup(int index) { Send("removeblockgroup", index); }
        public static void RequestBiomeChoicesList() { Send("requestbiomechoiceslist"); }
        public static void RequestBlockDescriptions() { Send("requestblockdescriptions"); }
        public static void RequestBlockGroupData() { Send("requestblockgroupdata"); }
        public static void RequestBlockThumbnailLocation(string key) { Send("requestblockthumbnaillocation", key); }
        public static void RequestBlockTransformInit() { Send("requestblocktransforminit"); }
        public static void RequestEditorBlockTransformationData() { Send("requesteditorblocktransformationdata"); }
        public static void RequestGameWorldProperties() { Send("requestgameworldproperties"); }
        public static void RequestGunTowerVars() { Send("requestguntowervars"); }
        public static void RequestLUTTextureList() { Send("requestluttexturelist"); }
        public static void RequestMobDescriptions() { Send("requestmobdescriptions"); }
        public static void RequestParticleEffectList() { Send("requestparticleeffectlist"); }
        public static void RequestRoadMaterialList() { Send("requestroadmateriallist"); }
        public static void RequestSelectedBlockId() { Send("requestselectedblockid"); }
        public static void RequestSkyboxTextureList() { Send("requestskyboxtexturelist"); }
        public static void ResetGridHeight() { Send("resetgridheight"); }
        public static void SelectBlockGroup(int index, bool add) { Send("selectblockgroup", index, add); }
        /// <summary>
        /// The save flag goes first, so SerializeLevel("a.lvl", true) sends "serializelevel 1
        /// a.lvl"; TestMap also puts its flag before the path.
        /// </summary>
        public static void SerializeBrush(string path, bool save) { Send("serializebrush", save, path); }
        public static void SerializeLevel(string path, bool save) { Send("serializelevel", save, path); }
        public static void SetBlockBrush(uint blockId, bool swap) { Send("setblockbrush", blockId, swap); }
        public static void SetBlockGroupName(int index, string name) { Send("setblockgroupname", index, name); }
        public static void SetBlockGroupSelectable(int index, bool selectable) { Send("setblockgroupselectable", index, selectable); }
        public static void SetBlockGroupSelection(int index) { Send("setblockgroupselection", index); }
        public static void SetBlockGroupVisibility(int index, bool visible) { Send("setblockgroupvisibility", index, visible); }
        /// <summary>
        /// Pairs become one argument, as "a,b;c,d". An empty list sends the command followed by a
        /// space and nothing else.
        /// </summary>
        public static void SetBlockTransformationEvents(List<HPStringPair> events) { Send("setblocktransformationevents", string.Join(";", events.Select(p => p.mKey + "," + p.mValue))); }
        public static void SetBlockTransformationMode(bool enabled) { Send("setblocktransformationmode", enabled); }
        public static void SetCameraExtentsMode(bool enabled) { Send("setcameraextentsmode", enabled); }
        public static void SetDefaultCameraExtents() { Send("setdefaultcameraextents"); }
        /// <summary>
        /// The text is only the command word; the whole object travels in the data part.
        /// </summary>
        public static void SetGameObjectProperties(HPSerializable properties) { SendWithData("setgameobjectproperties", HPSerializable.ExportToBinaryBytes(properties)); }
        public static void SetMaxCameraExtent() { Send("setmaxcameraextent"); }
        public static void SetMinCameraExtent() { Send("setmincameraextent"); }
        public static void SetPrecisionMode(bool enabled) { Send("setprecisionmode", enabled); }
        /// <summary>
        /// The cast sends the number: Buildable | Walkable goes as "17", where the enum itself
        /// would format as "Buildable, Walkable".
        /// </summary>
        public static void SetSelectionFilter(BlockAttributeFlags flags) { Send("setselectionfilter", (uint)flags); }
        public static void SwapKeyframe(int direction) { Send("swapkeyframe", direction); }
        public static void TestMap(bool start, string path) { Send("testmap", start, path); }
        public static void ToggleGrid() { Send("togglegrid"); }
        public static void ToggleGridLockedSelection() { Send("togglegridlockedselection"); }
        public static void ToggleParticles() { Send("toggleparticles"); }
        public static void ToggleRoads() { Send("toggleroads"); }
        public static void ToggleSkybox() { Send("toggleskybox"); }
        public static void ToggleVoxelWireframe() { Send("togglevoxelwireframe"); }
        public static void UploadToWorkshop(string path) { Send("uploadtoworkshop", path); }
    }
}
