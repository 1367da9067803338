// Host example: does the Unity player's part for the scripts. Builds a scene by name, calls Start,
// Update and OnGUI as Unity does and reads a line of standard input a frame: a button's label,
// Escape, or a number for the slider.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using RAIN.Action;
using RAIN.Core;
using UnityEngine;

public static class Hospedeiro {

	static string cenaAtual;

	public static void Main(string[] args) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Time.timeScale = 1;
		Application.saindo = false;
		Carrega(args.Length > 0 ? args[0] : "MenuPrincipal");
		string linha = "";
		do {
			Quadro(linha);
			if(Application.saindo) return;
			Quadro("");
			Imprime();
		} while((linha = Console.ReadLine()) != null);
	}

	static void Carrega(string nome) {
		cenaAtual = nome;
		Application.proximaCena = null;
		UnityEngine.Object.cena.Clear();
		Texture logo = new Texture { name = "logo" };
		switch(nome) {
		case "MenuPrincipal":
			Objeto(new MenuPrincipalController { logoJogo = logo, textoCreditos = "Credits text" });
			break;
		case "level1":
			Objeto(new JogoController());
			Objeto(new HudJogoController());
			Objeto(new JogadorController());
			Objeto(new VidasController { vidas1 = new Texture2D { name = "vidas1" }, vidas2 = new Texture2D { name = "vidas2" }, vidas3 = new Texture2D { name = "vidas3" } }, new GUITexture());
			Objeto(new AudioSource());
			break;
		case "FimJogo":
			Objeto(new FimJogoController { logoJogo = logo });
			break;
		}
		Chama("Start");
		if(nome == "level1") {
			// um nó de ação da árvore de comportamento, no seu Agent
			Agent agente = new Agent();
			ActionTemplate_BOO acao = new ActionTemplate_BOO();
			foreach(Func<Agent, decimal, ActionResult> fase in new Func<Agent, decimal, ActionResult>[] { acao.Start, acao.Execute, acao.Stop }) {
				Console.WriteLine(acao.actionName + " " + fase.Method.Name + ": " + fase(agente, 0));
			}
		}
	}

	static void Objeto(params Component[] componentes) {
		foreach(Component c in componentes) c.objeto = componentes;
		UnityEngine.Object.cena.AddRange(componentes);
	}

	static void Chama(string metodo) {
		foreach(MonoBehaviour m in UnityEngine.Object.cena.OfType<MonoBehaviour>()) {
			MethodInfo info = m.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(info != null) info.Invoke(m, null);
		}
	}

	static void Quadro(string entrada) {
		Input.entrada = entrada;
		GUI.tela.Clear();
		Chama("Update");
		// Unity calls OnGUI several times a frame, once per GUI event such as layout and repaint;
		// here it runs once, right after Update, so a button's drawing and its click happen in the
		// same call.
		Chama("OnGUI");
		if(Application.proximaCena != null) Carrega(Application.proximaCena);
	}

	static void Imprime() {
		Console.WriteLine("== " + cenaAtual + ", timeScale " + Time.timeScale);
		foreach(AudioSource audio in UnityEngine.Object.FindObjectsOfType(typeof(AudioSource))) Console.WriteLine("volume " + audio.volume);
		foreach(GUITexture textura in UnityEngine.Object.FindObjectsOfType(typeof(GUITexture))) Console.WriteLine("texture " + textura.texture);
		Console.Write(GUI.tela);
	}
}
