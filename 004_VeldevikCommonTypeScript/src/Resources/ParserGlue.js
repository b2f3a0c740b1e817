// The project's glue, which the build appends to TypeScript's typescript.js to make ParserBundle.js:
// the compiler that TsCompiler drives and the language service of V8Parser. Files come from disk
// through the .NET types File and Path, else from the TypeDefinitionsLoader (lib.d.ts, clr.d.ts...).
var vdv = {
  options: function (outDir) {
    return { target: ts.ScriptTarget.ES5, sourceMap: true, allowJs: true, types: [], outDir: outDir };
  },
  list: function (a) {
    var r = [];
    for (var i = 0; i < a.Length; i++) r.push(a[i]);
    return r;
  },
  // Diagnostics in the flat shape that Diagnostic.FromJs reads.
  diagnostics: function (list) {
    return list.map(function (d) {
      var r = { messageText: ts.flattenDiagnosticMessageText(d.messageText, "\n"), code: d.code, category: d.category, start: d.start, length: d.length };
      if (d.file) {
        var p = d.file.getLineAndCharacterOfPosition(d.start);
        r.filePath = d.file.fileName; r.lineIndex = p.line; r.columnIndex = p.character;
      }
      return r;
    });
  },
  host: function (loader, read) {
    var h = {
      fileExists: function (f) { return File.Exists(f) || h.loader.CanLoadModule(f); },
      readFile: function (f) { return File.Exists(f) ? read(f) : h.loader.CanLoadModule(f) ? h.loader.LoadModule(f) : undefined; },
      getSourceFile: function (f, v) { var t = h.readFile(f); return t === undefined ? undefined : ts.createSourceFile(f, t, v); },
      getDefaultLibFileName: function () { return "lib.d.ts"; },
      getCurrentDirectory: function () { return ""; },
      getCanonicalFileName: function (f) { return f; },
      useCaseSensitiveFileNames: function () { return true; },
      getNewLine: function () { return "\n"; },
      loader: loader
    };
    return h;
  },
  compiler: function (loader, fileLoader) {
    var h = vdv.host(loader, function (f) { return fileLoader.LoadScript(f); });
    function program(files, dir) { return ts.createProgram(files, vdv.options(dir), h); }
    return {
      check: function (files, dir) {
        var p = program(vdv.list(files), dir);
        return vdv.diagnostics(p.getSyntacticDiagnostics().concat(p.getGlobalDiagnostics(), p.getSemanticDiagnostics()));
      },
      // Writes x.js and x.js.map of the one file into dir.
      emit: function (file, dir) {
        var p = program([file], dir);
        p.emit(p.getSourceFile(file), function (f, text) { File.WriteAllText(Path.Combine(dir, Path.GetFileName(f)), text); });
      }
    };
  },
  service: function (loader) {
    var docs = {}, generation = 0;
    var h = vdv.host(loader, function (f) { return File.ReadAllText(f); });
    var exists = h.fileExists, read = h.readFile;
    h.fileExists = function (f) { return f in docs || exists(f); };
    h.readFile = function (f) { return f in docs ? docs[f].text : read(f); };
    h.getCompilationSettings = function () { return vdv.options(); };
    h.getScriptFileNames = function () { return Object.keys(docs); };
    h.getScriptVersion = function (f) { return generation + "." + (docs[f] ? docs[f].version : 0); };
    h.getScriptSnapshot = function (f) { var t = h.readFile(f); return t === undefined ? undefined : ts.ScriptSnapshot.fromString(t); };
    var ls = ts.createLanguageService(h);
    return {
      replace: function (f, text) { docs[f] = { text: text, version: docs[f] ? docs[f].version + 1 : 0 }; },
      remove: function (f) { delete docs[f]; },
      // A new loader (the host items changed): every file is read again.
      reparse: function (l) { h.loader = l; generation++; },
      diagnostics: function (f) { return vdv.diagnostics(ls.getSyntacticDiagnostics(f).concat(ls.getSemanticDiagnostics(f))); }
    };
  }
};
