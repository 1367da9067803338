/// <summary>
/// Selects which screen the main menu controller draws.
/// </summary>
public enum Menus {
	
	MenuPrincipal,Creditos,Opcoes
}
