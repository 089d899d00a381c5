using System;
using System.IO;
using System.Xml.Serialization;

namespace MeltaZa.EbbHotkey {
	/// <summary>
	/// Settings of type <typeparamref name="T"/>, kept with XmlSerializer in a file named after T
	/// beside the program.
	/// </summary>
	public abstract class BaseConfig<T> where T : BaseConfig<T>, new() {
		private static T instance;

		/// <summary>Whether a file written by another program version is replaced by the defaults</summary>
		public static bool IsRewriteNotMatchVersion { get; set; }

		/// <summary>The settings, loaded on first use</summary>
		public static T Instance {
			get {
				if (instance == null)
					instance = Load();
				return instance;
			}
		}

		/// <summary>The program version that wrote the file</summary>
		public string Version { get; set; }

		private static string FilePath {
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, typeof(T).Name + ".xml"); }
		}

		private static string ProgramVersion {
			get { return typeof(T).Assembly.GetName().Version.ToString(); }
		}

		/// <summary>
		/// Reads the file; a missing file, or one of another version while
		/// <see cref="IsRewriteNotMatchVersion"/> is set, gives the defaults, saved at once.
		/// </summary>
		internal static T Load() {
			T config = null;
			if (File.Exists(FilePath)) {
				using (var stream = File.OpenRead(FilePath))
					config = (T)new XmlSerializer(typeof(T)).Deserialize(stream);
				if (config.Version != ProgramVersion && IsRewriteNotMatchVersion)
					config = null;
			}
			if (config == null) {
				config = new T();
				config.Save();
			}
			return config;
		}

		/// <summary>保存配置</summary>
		public void Save() {
			this.Version = ProgramVersion;
			using (var stream = File.Create(FilePath))
				new XmlSerializer(typeof(T)).Serialize(stream, this);
		}
	}
}
