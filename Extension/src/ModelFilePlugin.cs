namespace Extension.Model
{
    /// <summary>
    /// モデルファイルを出力するプラグインの基底クラスです。
    /// エディタはpluginsフォルダのDLLからこのクラスを継承したクラスを探して読み込みます。
    /// </summary>
    public abstract class ModelFilePlugin
    {
        /// <summary>
        /// プラグインの名前です。
        /// </summary>
        public abstract string PluginName { get; }

        /// <summary>
        /// モデルデータ出力メニューに表示されるタイトルです。
        /// </summary>
        public abstract string SaveMenuTitle { get; }

        /// <summary>
        /// 指定したフォルダにモデルを保存します。
        /// </summary>
        /// <param name="path">保存先のフォルダです。</param>
        /// <param name="information">保存するモデルの情報です。</param>
        public abstract void SaveModelFile(string path, ModelInformation information);
    }
}
