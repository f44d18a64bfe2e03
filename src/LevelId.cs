public enum LevelId {
	Menu,
	Level1
}
