// Run by the build (node make-resources.js OUTDIR): writes the two resources 004 embeds.
// ParserBundle.js is TypeScript's typescript.js with the project's glue after it. es5.d.ts is the
// ES5 lib with the decorator libs it references put in place of their references, since the
// compiler is served this one lib file.
const fs = require("fs"), path = require("path");
const lib = path.join(__dirname, "node_modules/typescript/lib/"), out = process.argv[2];
fs.mkdirSync(out, { recursive: true });
fs.writeFileSync(path.join(out, "ParserBundle.js"), fs.readFileSync(lib + "typescript.js", "utf8") + "\n"
  + fs.readFileSync(path.join(__dirname, "src/Resources/ParserGlue.js"), "utf8"));
const read = name => fs.readFileSync(lib + "lib." + name + ".d.ts", "utf8").replace(/^\/\/\/ <reference lib=.*\r?\n/gm, "");
fs.writeFileSync(path.join(out, "es5.d.ts"), ["decorators", "decorators.legacy", "es5"].map(read).join("\n"));
