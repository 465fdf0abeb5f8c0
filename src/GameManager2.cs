public class GameManager2 : GameManager { }
