// Stand-in of the Unity engine: WWW, a real HTTP request run in the background.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        private static readonly HttpClient client = new HttpClient();

        private readonly string m_url;
        private readonly CancellationTokenSource cancel = new CancellationTokenSource();
        private volatile bool m_isDone;
        private byte[] m_bytes = new byte[0];
        private string m_error;
        private AssetBundle m_bundle;
        private AudioClip m_clip;

        // Starts a GET in the background.
        public WWW(string url)
        {
            m_url = url;
            Task.Run(() => Fetch());
        }

        private async Task Fetch()
        {
            try
            {
                using (HttpResponseMessage resp = await client.GetAsync(m_url, cancel.Token))
                {
                    m_bytes = await resp.Content.ReadAsByteArrayAsync();
                    if (!resp.IsSuccessStatusCode) m_error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                m_error = e.Message;
            }
            finally
            {
                m_isDone = true;
            }
        }

        public bool isDone
        {
            get { return m_isDone; }
        }

        // Null when the request went well.
        public string error
        {
            get { return m_isDone ? m_error : null; }
        }

        public byte[] bytes
        {
            get { return m_isDone ? m_bytes : new byte[0]; }
        }

        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }

        // The file name in the URL path, without extension.
        private string FileName
        {
            get
            {
                string path = m_url;
                try
                {
                    path = new Uri(m_url).AbsolutePath;
                }
                catch (UriFormatException)
                {
                }
                return Path.GetFileNameWithoutExtension(Uri.UnescapeDataString(path));
            }
        }

        // A new blank texture each read, sized from the PNG header when the bytes are a PNG.
        public Texture2D texture
        {
            get { return Texture2D.Blank(FileName, bytes); }
        }

        // A bundle whose main asset is a blank model named after the file; null on error.
        public AssetBundle assetBundle
        {
            get
            {
                if (!m_isDone || m_error != null) return null;
                if (m_bundle == null)
                {
                    m_bundle = new AssetBundle();
                    m_bundle.name = FileName;
                    m_bundle.mainAsset = AssetBundle.BlankModel(FileName);
                }
                return m_bundle;
            }
        }

        public AudioClip audioClip
        {
            get
            {
                if (!m_isDone || m_error != null) return null;
                if ((object)m_clip == null)
                {
                    m_clip = new AudioClip();
                    m_clip.name = FileName;
                }
                return m_clip;
            }
        }

        public void Dispose()
        {
            cancel.Cancel();
        }
    }
}
