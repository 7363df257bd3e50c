namespace Extension.Model
{
    /// <summary>
    /// プラグインに渡すモデルの情報です。
    /// </summary>
    public class ModelInformation
    {
        /// <summary>
        /// モデル番号です。
        /// </summary>
        public uint ModelNo { get; set; }

        /// <summary>
        /// モデル名です。
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 三角形ごとのテクスチャのファイル名です。
        /// </summary>
        public string[] Textures { get; set; }

        /// <summary>
        /// 三角形ごとの頂点です。
        /// </summary>
        public Vertex[][] Vertexs { get; set; }

        /// <summary>
        /// マテリアルです。
        /// </summary>
        public Material Material { get; set; }
    }
}
