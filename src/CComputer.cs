using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
namespace SmartWOL
{
	public class CComputer
	{
		public string Name;
		public string Description;
		public string MacAddress;
		public string IpAddress;
		[XmlIgnore]
		public int Timeout;
		//Raised with the computer's name when a ping has ended
		public event Action<string> PingCompleted;

		private long _Latency = -1;
		private System.Net.NetworkInformation.Ping _Ping;

		//For the config file's serializer
		private CComputer()
		{
		}

		public CComputer(string p_Name)
		{
			Name = p_Name;
		}

		public long Latency
		{
			get
			{
				return _Latency;
			}
		}

		public bool HasValidMAC
		{
			get
			{
				return MacAddress != null && Regex.IsMatch(MacAddress, "^[0-9A-F]{2}([:-]?)[0-9A-F]{2}(\\1[0-9A-F]{2}){4}$", RegexOptions.IgnoreCase);
			}
		}

		public bool HasValidIP
		{
			get
			{
				IPAddress _Address;
				return IPAddress.TryParse(IpAddress, out _Address);
			}
		}

		//Sends the magic packet: 6 bytes 0xFF, then the MAC address 16 times
		public bool WakeOnLan()
		{
			string _Mac = MacAddress.Replace(":", "").Replace("-", "");
			byte[] _Packet = new byte[6 + 16 * 6];
			for (int i = 0; i < _Packet.Length; i++)
			{
				_Packet[i] = (i < 6 ? (byte)0xFF : Convert.ToByte(_Mac.Substring(i % 6 * 2, 2), 16));
			}
			try
			{
				using (UdpClient _Client = new UdpClient())
				{
					_Client.EnableBroadcast = true;
					_Client.Send(_Packet, _Packet.Length, new IPEndPoint(IPAddress.Broadcast, 9));
				}
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		public void Ping()
		{
			//A ping still under way is left to end
			if (_Ping != null)
			{
				return;
			}
			_Ping = new System.Net.NetworkInformation.Ping();
			_Ping.PingCompleted += Ping_PingCompleted;
			_Ping.SendAsync(IPAddress.Parse(IpAddress), Timeout, null);
		}

		private void Ping_PingCompleted(object sender, PingCompletedEventArgs e)
		{
			_Latency = (e.Error == null && e.Reply.Status == IPStatus.Success ? e.Reply.RoundtripTime : -1);
			_Ping.Dispose();
			_Ping = null;
			if (PingCompleted != null)
			{
				PingCompleted(Name);
			}
		}

		//Back to the state before any ping: a ping still under way reports nothing
		public void PingReset()
		{
			_Latency = -1;
			if (_Ping != null)
			{
				_Ping.PingCompleted -= Ping_PingCompleted;
				_Ping = null;
			}
		}
	}
}
