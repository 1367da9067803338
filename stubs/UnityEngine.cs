// Stand-in for the Unity 4 engine, which these machines lack: only the members that the scripts and
// the host example call. OnGUI draws as text: GUI.tela holds the lines of the frame's screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine {

	public class Object {
		internal static List<Object> cena = new List<Object>();
		public string name;

		public static Object FindObjectOfType(Type tipo) {
			return cena.Find(tipo.IsInstanceOfType);
		}

		// O array tem o tipo pedido, para que "as AudioSource[]" funcione.
		public static Object[] FindObjectsOfType(Type tipo) {
			Object[] achados = cena.FindAll(tipo.IsInstanceOfType).ToArray();
			Object[] resultado = (Object[])Array.CreateInstance(tipo, achados.Length);
			achados.CopyTo(resultado, 0);
			return resultado;
		}

		public override string ToString() {
			return name;
		}
	}

	public class Component : Object {
		// os componentes do mesmo objeto do jogo
		internal Component[] objeto = new Component[0];

		public GUITexture guiTexture {
			get { return Array.Find(objeto, c => c is GUITexture) as GUITexture; }
		}
	}

	public class MonoBehaviour : Component {}

	public class GUITexture : Component {
		public Texture texture;
	}

	public class AudioSource : Component {
		public float volume = 1;
	}

	public class Texture : Object {}

	public class Texture2D : Texture {}

	public class GUISkin : Object {}

	public struct Vector2 {
		public static readonly Vector2 zero = new Vector2(0, 0);
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect {
		/// <summary>
		/// This Rect keeps none of its arguments, unlike Unity's, whose x, y, width and height
		/// return them.
		/// </summary>
		public Rect(float x, float y, float width, float height) {}
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 800 by 600 here, while Unity reports the size of the current screen or window.
		/// </summary>
		public const int width = 800, height = 600;
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public static class Debug {
		public static void Log(object mensagem) {
			Console.WriteLine(mensagem);
		}
	}

	public enum KeyCode { Escape }

	public static class Input {
		// a linha digitada neste quadro
		internal static string entrada = "";

		public static bool GetKeyDown(KeyCode tecla) {
			return entrada == tecla.ToString();
		}
	}

	public static class Application {
		internal static string proximaCena;
		internal static bool saindo;

		// A cena troca no fim do quadro.
		public static void LoadLevel(string nome) {
			proximaCena = nome;
		}

		public static void Quit() {
			saindo = true;
		}
	}

	// Floats guardados em PlayerPrefs.txt, na pasta de onde o jogo roda.
	public static class PlayerPrefs {
		const string arquivo = "PlayerPrefs.txt";

		static Dictionary<string, float> Ler() {
			if(!File.Exists(arquivo)) return new Dictionary<string, float>();
			return File.ReadAllLines(arquivo).Select(l => l.Split('=')).ToDictionary(p => p[0], p => float.Parse(p[1], CultureInfo.InvariantCulture));
		}

		public static bool HasKey(string chave) {
			return Ler().ContainsKey(chave);
		}

		public static float GetFloat(string chave) {
			float valor;
			Ler().TryGetValue(chave, out valor);
			return valor;
		}

		public static void SetFloat(string chave, float valor) {
			Dictionary<string, float> valores = Ler();
			valores[chave] = valor;
			File.WriteAllLines(arquivo, valores.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
		}
	}

	public static class GUI {
		internal static StringBuilder tela = new StringBuilder();
		public static GUISkin skin;

		public static void DrawTexture(Rect posicao, Texture imagem) {
			tela.AppendLine("[" + imagem + "]");
		}
	}

	public static class GUILayout {
		/// <summary>
		/// BeginArea, EndArea and Space do nothing here, so no control gets a position, unlike
		/// Unity, which lays controls out inside the area and adds the space.
		/// </summary>
		public static void BeginArea(Rect area) {}

		public static void EndArea() {}

		public static void Space(float pixels) {}

		public static void Label(string texto) {
			GUI.tela.AppendLine(texto);
		}

		public static bool Button(string texto) {
			GUI.tela.AppendLine("(" + texto + ")");
			return Input.entrada == texto;
		}

		public static float HorizontalSlider(float valor, float minimo, float maximo) {
			float digitado;
			if(float.TryParse(Input.entrada, out digitado)) valor = Math.Clamp(digitado, minimo, maximo);
			GUI.tela.AppendLine("<" + valor + ">");
			return valor;
		}

		public static string TextArea(string texto) {
			GUI.tela.AppendLine(texto);
			return texto;
		}
	}
}
