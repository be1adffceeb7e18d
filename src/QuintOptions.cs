public enum QuintOptions {
	Just = 0,
	Incresed = 1,
	Small = 2,
}
