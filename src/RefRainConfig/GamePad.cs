namespace RefRainConfig {
}
